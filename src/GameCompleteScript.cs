/*
 * Shows the end-of-level screens. LevelComp, LevelFail and TimeUp each read minutes and seconds
 * from the Timer, show their panel and move the timer label. Each then calls setScore, which
 * displays the score and freezes time. LevelComp also unlocks and advances levels in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCompleteScript : MonoBehaviour
{
	public GameObject levelcomp;

	public GameObject levelfail;

	public GameObject timeup;

	public GameObject warning;

	public GameObject NextBtn;

	private Timer time;

	public GameObject timer;

	public GameObject score;

	private int scre;

	private int secnd;

	private int min;

	public SoundManager sound1;

	private void Start()
	{
		this.sound1 = (SoundManager)GameObject.Find("Game play Sound").GetComponent("SoundManager");
		this.time = (Timer)GameObject.Find("TimerEmptyObject").GetComponent("Timer");
	}

	private void Update()
	{
	}

	/// <summary>
	/// Every end path goes through here, so each leaves Time.timeScale at 0 until a button sets it
	/// back.
	/// </summary>
	private void setScore(int scre)
	{
		this.score.SetActive(true);
		this.score.GetComponent<Text>().text = scre + string.Empty;
		Time.timeScale = 0f;
	}

	public void LevelComp()
	{		
		this.sound1.stopbackgroundmusic();
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
		this.sound1.playGameCompClip();
		UnityEngine.Debug.Log("secnd : " + (int)this.time.sec);
		UnityEngine.Debug.Log("Mint : " + this.time.min);
		this.secnd = (int)this.time.sec;
		this.min = this.time.min;
		UnityEngine.Debug.Log("level comp");
		Rotation.stopsteer = false;
		this.levelcomp.SetActive(true);
		this.timer.GetComponent<RectTransform>().localPosition = new Vector3(55f, -18f, 0f);
		// With t = min*60 + secnd the score is 3t + (180 - t) = 2t + 180; for 1 min 30 s, t = 90
		// gives 270 + 90 = 360.
		this.scre = (this.min * 60 + this.secnd) * 3 + (180 - (this.min * 60 + this.secnd));
		// Unlocks one more level, up to 10, only when the level just finished is at or past the
		// unlock count. UnLockedLevels 3 with LevelNo 3 becomes 4, while replaying level 1 leaves
		// it at 3.
		if (PlayerPrefs.GetInt("UnLockedLevels") < 10 && PlayerPrefs.GetInt("UnLockedLevels") <= PlayerPrefs.GetInt("LevelNo"))
		{
			PlayerPrefs.SetInt("UnLockedLevels", PlayerPrefs.GetInt("UnLockedLevels") + 1);
		}
		this.setScore(this.scre);
		// Level 10 is last: Next is hidden and LevelNo stays 10; below that, LevelNo moves on by
		// one before any button is pressed.
		if (PlayerPrefs.GetInt("LevelNo") == 10)
		{
			this.NextBtn.SetActive(false);
		}
		UnityEngine.Debug.Log("playerpref value in gamecomplete : " + PlayerPrefs.GetInt("LevelNo"));
		if (PlayerPrefs.GetInt("LevelNo") < 10)
		{
			int nextLevel = PlayerPrefs.GetInt("LevelNo") + 1;
			UnityEngine.Debug.Log("leve; num : " + nextLevel);
			PlayerPrefs.SetInt("LevelNo", nextLevel);
		}
	}

	public void LevelFail()
	{
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
		MoPubAds.showAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
		this.sound1.playGameOverClip();
		UnityEngine.Debug.Log("secnd : " + (int)this.time.sec);
		UnityEngine.Debug.Log("Mint : " + this.time.min);
		this.secnd = (int)this.time.sec;
		this.min = this.time.min;
		UnityEngine.Debug.Log("level fail");
		Rotation.stopsteer = false;
		this.levelfail.SetActive(true);
		this.timer.GetComponent<RectTransform>().localPosition = new Vector3(55f, -18f, 0f);
		// Failure and timeout always score 0.
		this.scre = 0;
		this.setScore(this.scre);
	}

	/// <summary>
	/// Like LevelFail but shows the time-up panel and loads no ad.
	/// </summary>
	public void TimeUp()
	{			
		this.sound1.playGameOverClip();

		UnityEngine.Debug.Log("secnd : " + (int)this.time.sec);
		UnityEngine.Debug.Log("Mint : " + this.time.min);
		this.secnd = (int)this.time.sec;
		this.min = this.time.min;
		UnityEngine.Debug.Log("time up");
		Rotation.stopsteer = false;
		this.timeup.SetActive(true);
		this.timer.GetComponent<RectTransform>().localPosition = new Vector3(55f, -18f, 0f);
		this.scre = 0;
		this.setScore(this.scre);
	}

	public void warningdialoge()
	{
		this.sound1.playClickSound();
		this.warning.SetActive(false);
		Time.timeScale = 1f;
	}
}
