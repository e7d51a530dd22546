/*
 * Receives the in-game UI button presses. Gear, brake and accelerator buttons write straight into
 * the main car's CarMoving fields. Pause, resume, restart, menu, next and the info dialogs switch
 * Time.timeScale and Rotation.stopsteer. Restart paths clear the static tow-load flags before
 * reloading. The pause counter in Constants decides when the rate-us dialog replaces the return to
 * the menu.
 */
using System.Collections;
using UnityEngine;

public class GameController : MonoBehaviour
{
	public GameObject pausedialog;

	public GameObject rateusdialoge;

	private CarMoving mainCar;

	public SoundManager sound1;

	public GameObject gearup;

	public GameObject geardown;

	public GameObject gearNeutral;

	public GameObject controlshift;

	public GameObject stopdialoge;

	public GameObject liftFromtrain;

	public GameObject liftFromStation;

	public GameObject horn;

	private void Start()
	{
		// The main car may be absent; the gear, brake and accelerator handlers need it to exist.
		if (GameObject.FindGameObjectWithTag("Maincar") != null)
		{
			this.mainCar = (CarMoving)GameObject.FindGameObjectWithTag("Maincar").GetComponent("CarMoving");
		}

		MoPubAds.hideBanner(true);
		this.sound1 = (SoundManager)GameObject.Find("Game play Sound").GetComponent("SoundManager");
	}

	private void Update()
	{
	}

	/// <summary>
	/// Forward sets Gearvalue -1 and shows the down button; GearNeutral and GearBack both set 1 and
	/// show the up button.
	/// </summary>
	public void GearForward()
	{
		this.sound1.playClickSound();
		UnityEngine.Debug.Log("in gear forward");
		this.mainCar.Gearvalue = -1;
		this.gearup.SetActive(false);
		this.geardown.SetActive(true);
		this.gearNeutral.SetActive(false);
	}

	public void GearNeutral()
	{
		this.sound1.playClickSound();
		UnityEngine.Debug.Log("in gearneutral");
		this.mainCar.Gearvalue = 1;
		this.gearup.SetActive(true);
		this.geardown.SetActive(false);
		this.gearNeutral.SetActive(false);
	}

	public void GearBack()
	{
		this.sound1.playClickSound();
		UnityEngine.Debug.Log("in gear backward");
		this.geardown.SetActive(false);
		this.gearup.SetActive(true);
		this.gearNeutral.SetActive(false);
		this.mainCar.Gearvalue = 1;
	}

	public void ApplyBreak()
	{
		this.mainCar.BrakeValue = 1;
	}

	public void RemoveBreak()
	{
		this.mainCar.BrakeValue = 0;
	}

	public void AccelerationStart()
	{
		UnityEngine.Debug.Log("in clickstart");
		this.mainCar.RaceValue = 1;
	}

	public void AccelerationStop()
	{
		UnityEngine.Debug.Log("in clickend end");
		this.mainCar.RaceValue = 0;
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so this stalls while timeScale is 0 and re-enables
	/// steering 2 seconds after it resumes.
	/// </summary>
	private IEnumerator SteerShow()
	{
		UnityEngine.Debug.Log("steer show");
		yield return new WaitForSeconds(2f);
		UnityEngine.Debug.Log("after wait");
		Rotation.stopsteer = true;
		yield break;
	}

	public void pausebtnClicked()
	{
		// The counter stops at 2; MainMenubtnClicked shows the rate-us dialog at 2 and sets it
		// back to 0.
		if (Constants.rateuscounter < 2)
		{
			UnityEngine.Debug.Log("Rate us counter value in pause btn : " + Constants.rateuscounter);
			Constants.rateuscounter++;
		}
		Constants.gamePause = true;
		this.sound1.playClickSound();
		Rotation.stopsteer = false;
		this.pausedialog.SetActive(true);
		Time.timeScale = 0f;
	}

	public void ResumebtnClicked()
	{			
		this.sound1.playClickSound();
		// Steering comes back only if a gear button is visible.
		if (this.gearup.activeSelf || this.geardown.activeSelf || this.gearNeutral.activeSelf)
		{
			Rotation.stopsteer = true;
		}
		this.pausedialog.SetActive(false);
		Time.timeScale = 1f;
	}

	public void PauseRestartbtnClicked()
	{
		this.sound1.playClickSound();
		base.StartCoroutine(this.SteerShow());
		// Static fields outlive the reload, so the tow-load flags are cleared first.
		CarworkingwithTrailer.car1load = false;
		CarworkingwithTrailer.car2load = false;
		Time.timeScale = 1f;
		MoPubAds.loadAd(MoPubAds._interstitialOnPause, MoPubAds._locGamePauseRestart);
		MoPubAds.showAd(MoPubAds._interstitialOnPause, MoPubAds._locGamePauseRestart);

		Application.LoadLevel(Application.loadedLevel);
	}

	public void RestartbtnClicked()
	{	
		this.sound1.playClickSound();
		base.StartCoroutine(this.SteerShow());
		CarworkingwithTrailer.car1load = false;
		CarworkingwithTrailer.car2load = false;
		Time.timeScale = 1f;
		// When LevelNo differs from LevelManager.levelnumber it is stepped back by one before
		// reloading, e.g. 5 becomes 4, reversing the advance LevelComp makes.
		if ((PlayerPrefs.GetInt("LevelNo") >= 1) && (LevelManager.levelnumber != PlayerPrefs.GetInt("LevelNo")))
		{
			int previousLevel = PlayerPrefs.GetInt("LevelNo") - 1;
			UnityEngine.Debug.Log("leve; num : " + previousLevel);
			PlayerPrefs.SetInt("LevelNo", previousLevel);
		}		
		Application.LoadLevel(Application.loadedLevel);
	}

	public void MainMenubtnClicked()
	{
		this.sound1.playClickSound();
		// At 2 the rate-us dialog opens instead of leaving and the counter restarts; any other
		// value shows an ad and loads scene 0.
		if (Constants.rateuscounter == 2)
		{
			UnityEngine.Debug.Log("Rate us counter value in menu btn : " + Constants.rateuscounter);
			this.rateusdialoge.SetActive(true);
			Time.timeScale = 1f;
			Constants.rateuscounter = 0;
		}
		else
		{
			base.StartCoroutine(this.SteerShow());
			UnityEngine.Debug.Log("main menu clicked");
			Time.timeScale = 1f;
			MoPubAds.loadAd(MoPubAds._interstitialOnPauseReturn, MoPubAds._locGamePauseReturn);
			MoPubAds.showAd(MoPubAds._interstitialOnPauseReturn, MoPubAds._locGamePauseReturn);
			Application.LoadLevel(0);
		}
	}

	public void NextLevelBtnClicked()
	{			
		this.sound1.playClickSound();
		UnityEngine.Debug.Log("NextLevelClicked");
		Time.timeScale = 1f;
		UnityEngine.Debug.Log("playerpref value : " + PlayerPrefs.GetInt("LevelNo"));
		// LevelComp has already advanced LevelNo, so reloading the current scene is all this does.
		if (PlayerPrefs.GetInt("LevelNo") <= 10)
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public void ShiftControl()
	{			
		this.sound1.playClickSound();
		this.controlshift.SetActive(false);
		Time.timeScale = 1f;
		// Levels 3 and 6 show the lift-from-train note and 4 and 8 the lift-from-station note;
		// other levels re-enable steering if a gear button is visible.
		if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 6)
		{
			this.liftFromtrain.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("LevelNo") == 4 || PlayerPrefs.GetInt("LevelNo") == 8)
		{
			this.liftFromStation.SetActive(true);
		}
		else if (this.gearup.activeSelf || this.gearNeutral.activeSelf || this.geardown.activeSelf)
		{
			Rotation.stopsteer = true;
		}
	}

	/// <summary>
	/// Each info dialog closes itself, resumes time and re-enables steering.
	/// </summary>
	public void StopTrainDialoge()
	{			
		this.sound1.playClickSound();
		this.stopdialoge.SetActive(false);
		Time.timeScale = 1f;
		Rotation.stopsteer = true;
	}

	public void LiftFromTrain()
	{			
		this.sound1.playClickSound();
		this.liftFromtrain.SetActive(false);
		Time.timeScale = 1f;
		Rotation.stopsteer = true;
	}

	public void LiftFromStation()
	{			
		this.sound1.playClickSound();
		this.liftFromStation.SetActive(false);
		Time.timeScale = 1f;
		Rotation.stopsteer = true;
	}

	public void hornclicked()
	{
		UnityEngine.Debug.Log("horn sound clicked");
		this.sound1.hornSound();
	}
}
