/*
 * Uses the speed slider's value to judge the train's stop at a trigger zone. The first contact
 * with the "engine"-tagged collider arms the check and may pause with a warning. The next contact
 * stops every car and hands over to crane controls or to level completion, or else fails the
 * level.
 */
using UnityEngine;

public class stopTrainScript : MonoBehaviour {

	public GameObject train;
	private float speed;
	/// <summary>
	/// Static, so every instance shares it; Start resets it and cross on each scene load.
	/// </summary>
	public static bool stop;
	private GameCompleteScript gamecompscript;
	public static bool cross=false;
	public SmoothFollow smoothFollowScript;
	public SmoothFollowOld smoothFollowOldScript;
	public GameObject hornbtn;
	public GameObject trainControl;
	public GameObject cranecontrollerbox;
	public GameObject cranerotateControl;
	public GameObject craneLiftControl;
	public GameObject craneExtendControl;
	public GameObject accelerate;
	public GameObject craneBreak;
	public GameObject gearN;
	public GameObject warningdialoge;
	public GameObject controlShift;
	public GameObject stopDialoge;
	public GameObject liftFromtrain;
	public GameObject liftFromStation;
	// Use this for initialization
	void Start () {
		stop = false;
		cross = false;
		gamecompscript = (GameCompleteScript)GameObject.Find ("GameCompCond").GetComponent ("GameCompleteScript");
	}

	// Update is called once per frame
	void Update () {
		if (!cross) {
			Debug.Log ("crosss false");
		}
	}

	void OnCollisionEnter(Collision coll){
	}

	void OnTriggerEnter(Collider coll){
	

		// If no object named Slider exists, speed keeps its last value, which starts at 0 and so
		// counts as slow.
		if (GameObject.Find ("Slider") != null) {
			speed = GameObject.Find ("Slider").GetComponent<UnityEngine.UI.Slider> ().value;
		}

		Debug.Log ("in trainStop : " + coll.gameObject.tag);
		Debug.Log ("speed value in stopper" + speed);
		if (coll.gameObject.tag == "engine" && cross) {
			if (speed <= 0.2) {
				StopAllCoroutines ();
				// Each direct child of train must carry hoMove, and setting its speed to 0 halts
				// every car.
				for (int i = 0; i < train.transform.childCount; i++) {
					train.gameObject.transform.GetChild (i).GetComponent<hoMove> ().ChangeSpeed (0);
				}

				// On levels 3, 4, 6 and 8 the game pauses with Time.timeScale 0 and switches
				// camera and UI to crane operation instead of completing.
				if (PlayerPrefs.GetInt ("LevelNo") == 3 || PlayerPrefs.GetInt ("LevelNo") == 4 || PlayerPrefs.GetInt ("LevelNo") == 6 || PlayerPrefs.GetInt ("LevelNo") == 8) {
					controlShift.SetActive (true);
					smoothFollowScript.enabled = false;
					smoothFollowOldScript.enabled = true;
					hornbtn.SetActive (false);
					trainControl.SetActive (false);
					cranecontrollerbox.SetActive (true);
					accelerate.SetActive (true);
					craneBreak.SetActive (true);
					gearN.SetActive (true);
					Time.timeScale = 0;
				} else
					gamecompscript.LevelComp ();

			}
			else {
				Debug.Log ("game over");
				gamecompscript.LevelFail ();
			}
		}

		else if (coll.gameObject.tag == "engine" && cross==false) {
			// The first engine contact only arms the check. A speed of exactly 0.2 warns and
			// pauses here, yet passes as slow on the next contact.
			cross = true;
			if (speed >= 0.2) {
				warningdialoge.SetActive (true);
				Time.timeScale = 0;
			}
		}
	}
}
