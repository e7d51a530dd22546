/*
 * Main menu logic: loads and shows interstitial ads, and creates an Android exit dialog. Its
 * button handlers play a click sound and then load scene index 1, start a feedback e-mail through
 * a Java plugin, or open a store search. Escape opens the exit dialog together with an exit ad.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;
	public GameObject playbtn;
	public GameObject rateusbtn;
	public GameObject morefun;
	public SoundManager sound1;
	void Start()
	{
		// Each interstitial is requested with its ad unit and its placement label, so later showAd
		// calls with the same pair can display it.
		MoPubAds.loadAd(MoPubAds._interstitialOnPause, MoPubAds._interstitialOnPauseReturn);
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId, MoPubAds._locSelectionScene);
		MoPubAds.loadAd(MoPubAds._interstitialOnStartId, MoPubAds._locMainMenuScene);
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId, MoPubAds._locGameOver);
		MoPubAds.loadAd(MoPubAds._interstitialOnExit, MoPubAds._locGameExit);
		
		
		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		
		MoPubAds.hideBanner(false);
		
		// The start ad appears only while Constants.gamePause is false.
		if( Constants.gamePause == false)
		{
			Debug.Log("In main menu = "+Constants.gamePause);
			MoPubAds.showAd(MoPubAds._interstitialOnStartId, MoPubAds._locMainMenuScene);
		}
		
		// exitClassObject is only created on Android, and Update calls it only on Android, so
		// other platforms never touch it.
		if(Application.platform == RuntimePlatform.Android)
		{
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
			
			exitClassObject.Call("CreateExitDialog");
		}
	}

	// Update is called once per frame
	void Update () 
	{
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Debug.Log ("SHOW EXIT DIALOGE");
			if(Application.platform == RuntimePlatform.Android)
			{
				// The exit ad is requested again right before it is shown, each time Escape is
				// released.
				exitClassObject.Call("ShowExitDialog");
			
				MoPubAds.loadAd(MoPubAds._interstitialOnExit, MoPubAds._locGameExit);
				MoPubAds.showAd(MoPubAds._interstitialOnExit, MoPubAds._locGameExit);
			}
		}
	
	}
	
	public void PlayBtnClicked()
	{
			Debug.Log ("play btn clicked");

		GameObject.Find ("Game play Sound").GetComponent<SoundManager>().playClickSound();

		Application.LoadLevel(1);
		
	}
	
	public void RateBtnClicked()
	{	
		GameObject.Find ("Game play Sound").GetComponent<SoundManager>().playClickSound();
		Debug.Log ("rate btn clicked");
		
		Debug.Log("feed backkkk");
		// The Java helper is fetched through its static instance method and receives the subject,
		// package name, version and address from AGameUtils; both Java references are disposed
		// after the call.
		AndroidJavaClass myJavaClass = new AndroidJavaClass("com.oas.emailcompose.EmailActivity");
		AndroidJavaObject mJavaObject = myJavaClass.CallStatic<AndroidJavaObject>("instance");
		mJavaObject.Call("sendEmail",AGameUtils.EMAIL_SUBJECT,AGameUtils.PACKAGE_NAME,AGameUtils.EMAIL_VERSION,AGameUtils.EMAIL_ID); 
		mJavaObject.Dispose();
		myJavaClass.Dispose();
	}
	
	public void MorefunBtnClicked()
	{
		
		GameObject.Find ("Game play Sound").GetComponent<SoundManager>().playClickSound();
		Debug.Log ("more btn clicked");
		// Opens a store search URL in the platform's default handler.
		Application.OpenURL("market://search?q=Sample+Studio");
		
	}
}
