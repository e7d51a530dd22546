/*
 * Runs the level select screen: shows an interstitial ad and unlocks buttons for the levels
 * counted in UnLockedLevels. On a tap it saves the chosen LevelNo and loads scene 2, or shows the
 * locked panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_LevelManager_Templete1 : MonoBehaviour {
	
	public GameObject lockedPanel;

	public Sprite[] NormalImages;
	public Sprite[] PressedImages;
	public GameObject[] levelNumbers;
	public SoundManager sound1;
	void Start () {
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId,MoPubAds._locSelectionScene);
		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId,MoPubAds._locSelectionScene);
		setDefaultLevel ();
		
		
	}
	   
	
	void setDefaultLevel(){
		Debug.Log("level NO value before :"+PlayerPrefs.GetInt("LevelNo",0));
		
		// A stored 0 is treated as unset, so both LevelNo and UnLockedLevels start at 1.
		if(PlayerPrefs.GetInt("LevelNo",0) == 0){
			PlayerPrefs.SetInt("LevelNo",1);
		}
		if(PlayerPrefs.GetInt("UnLockedLevels",0) == 0){
			
			PlayerPrefs.SetInt("UnLockedLevels",1);
		}
		Debug.Log("Unlocked level are :"+PlayerPrefs.GetInt("UnLockedLevels",0));
		Debug.Log ("level NO are :"+PlayerPrefs.GetInt("LevelNo",0));
		
		if(PlayerPrefs.GetInt("LevelNo",0) <= PlayerPrefs.GetInt("UnLockedLevels",0)){
			
			  
			// The first UnLockedLevels buttons get their first child hidden; with UnLockedLevels
			// 3, buttons 0 to 2 are opened.
			for(int i =0 ;i<PlayerPrefs.GetInt("UnLockedLevels",0);i++)
			{
		           
				levelNumbers[i].transform.GetChild(0).gameObject.SetActive(false);	
			}	
		}
	}

	public void GetlevelSetImage(Image ClickedImage)
	{
		// NormalImages and PressedImages are indexed the same way as levelNumbers, so every button
		// is reset before the tapped one is marked.
		for(int i=0;i<levelNumbers.Length;i++)
		{
			levelNumbers[i].GetComponent<Image>().sprite=NormalImages[i];
		}
		
		// A button's sibling index plus one is its level number: the third button, index 2, is
		// level 3 and opens only if UnLockedLevels is at least 3.
		if (ClickedImage.transform.GetSiblingIndex()+1<=PlayerPrefs.GetInt("UnLockedLevels")){
			
			GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
			Debug.Log("pressed image value : "+ClickedImage.transform.GetSiblingIndex());
			ClickedImage.sprite=PressedImages[ClickedImage.transform.GetSiblingIndex()];
			
			PlayerPrefs.SetInt("LevelNo",(ClickedImage.transform.GetSiblingIndex()+1));
			Debug.Log("");
			
			Application.LoadLevel(2);
		}else{
			lockedPanel.SetActive(true);
		}
		
		
	}
	public void OnOK(){
		
		GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
		lockedPanel.SetActive (false);
		
	}
	
	
	
	public void OnBack(){
		GameObject.Find("Game play Sound").GetComponent<SoundManager>().playClickSound();
		Debug.Log ("on Back is called");
		Application.LoadLevel (0);
	}
	
	public void OnPlay(){
		
		Debug.Log ("on Play is called && loading level :"+PlayerPrefs.GetInt("LevelNo",0));
		
	}
}
