/*
 * Switches the player's camera view when the camera button is pressed. When the race button is
 * showing, each press turns the car's internal camera component on or off and toggles the main
 * camera object; otherwise each press moves the SmoothFollow camera on to the next of four
 * targets.
 */
using UnityEngine;

public class InternalCamScript : MonoBehaviour {

	public static int camNum=1;
	

    private CarMoving mainCar;
	public GameObject MainCam;
	public GameObject intrnalCm;
	public GameObject leftCam;
	public GameObject RightCam;
	public GameObject dashboard;
	public GameObject racebtn;
	private SmoothFollow smoothFollowScript;
	public SoundManager sound1;

	void Start () {
		// camNum is static, so it keeps its value across scene loads; resetting it here makes the
		// first press in each scene go to the internal view.
		camNum = 1;

		sound1 = GameObject.Find ("Game play Sound").GetComponent ("SoundManager") as SoundManager;	
		if (GameObject.FindGameObjectWithTag ("Maincar") != null) {
			mainCar = GameObject.FindGameObjectWithTag ("Maincar").GetComponent ("CarMoving") as CarMoving;
		}
		
		if (GameObject.Find("Main Camera")!= null) {
			smoothFollowScript = GameObject.Find("Main Camera").GetComponent ("SmoothFollow") as SmoothFollow;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
		
	
	public void IntercamEn(){

		sound1.playClickSound();
		
		// The race button being active selects the simple on/off mode instead of the four-view
		// cycle.
		if (racebtn.activeSelf == true) 
		{
			
			
			if(mainCar != null)
			{
				if (mainCar.internalcm.enabled == false)
				{
					Debug.Log("in internal cam fucnt");
					mainCar.internalcm.enabled = true;
				}
				
				else
				{
					mainCar.internalcm.enabled = false;
				}
			}
			
			// Flipped on every press in this mode, so the main camera is always in the opposite
			// state from the previous press.
			MainCam.SetActive (!MainCam.activeSelf);
		}
		
		
		else
		{
			if (smoothFollowScript != null) {
				// Cycle order from the starting value 1 is: internal view (distance 7, height 2,
				// dashboard shown), left camera, right camera, then the "Engine" object. The
				// right-camera step sets camNum back to 0, so the cycle repeats. If the camera
				// lacks SmoothFollow, presses only play the click sound.
				if (camNum == 0) {
					dashboard.SetActive (false);
					smoothFollowScript.SetTarget (GameObject.Find ("Engine").transform);
					camNum++;
				} else if (camNum == 1) {
					dashboard.SetActive (true);
					smoothFollowScript.distance = 7;
					smoothFollowScript.height = 2;
					smoothFollowScript.SetTarget (intrnalCm.transform);
					camNum++;
				} else if (camNum == 2) {
					dashboard.SetActive (false);
		
					smoothFollowScript.SetTarget (leftCam.transform);
					camNum++;
				} else if (camNum == 3) {
					dashboard.SetActive (false);
					camNum = 0;
					smoothFollowScript.SetTarget (RightCam.transform);
				}
			}
		}
	}
}
