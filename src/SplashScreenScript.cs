/*
 * Hides the banner ad, then after 1.5 seconds loads scene index 3.
 */
using UnityEngine;

public class SplashScreenScript : MonoBehaviour {

	
	void Start () {
		MoPubAds.hideBanner (true);
		
		Invoke ("replaceScene", 1.5f);
	}
	
	private void replaceScene()
	{
		Debug.Log ("in replace sceneeee..........");
		Application.LoadLevel(3);
	}
}
