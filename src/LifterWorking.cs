/*
 * Plays the lifter's legacy animations and reacts to collisions with cars, boats and the plane
 * area. Button scripts set the liftup, liftdown and liftdownNormal flags. Update consumes each
 * flag only once the current animation has finished, using defaultanimation and liftupword to
 * track the lifter's pose. Collisions record which car was lifted, raise a warning when Car2 is
 * hit first, and redirect the arrow in levels 5 and 10.
 */
using UnityEngine;

public class LifterWorking : MonoBehaviour {
	public static bool car1lifted=false;
	public GameObject car1;
	public GameObject car2;
	
	public bool liftup;
	public bool liftdown;
	public bool liftdownNormal;
	
	public GameObject warningdialoge;
	public GameObject taphere;
	public bool defaultanimation;
	/// <summary>
	/// True while an "up" move is still allowed; cleared after an up move and set again when a down
	/// request arrives.
	/// </summary>
	private bool liftupword = true;
	
	GameCompleteScript gamecompscript;
	
	public GameObject AeroPlane;
	
	public ArrowScript arrow;
	public GameObject carparkingpoint;
	
	public static bool car1lifteddone;
	public static bool car2lifteddone;
	// Use this for initialization
	void Start () {
		// These flags are static and survive scene loads, so each scene start clears them.
		car1lifteddone=false;
		car2lifteddone=false;
		
		car1lifted = false;
		defaultanimation = true;
		
		gamecompscript = GameObject.Find ("GameCompCond").GetComponent ("GameCompleteScript") as GameCompleteScript;	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		Debug.Log ("animation" + animation.isPlaying);
		
		// From the resting pose, an up request plays the "up" clip, but only when nothing is
		// playing.
		if (liftup == true && defaultanimation == true && liftupword == true)
		{
			Debug.Log ("liftup is true");
			if (animation.isPlaying == false)
			{
				liftupword = false;
				liftup = false;		
				gameObject.animation.Play("up");
			}
		}
		else if (liftup == true && defaultanimation == false  && animation.isPlaying == false)
		{
			Debug.Log ("Upward animation");
			defaultanimation = true;
			liftup = false;
			liftupword = false;
			// From the lowered pose, "up" is done by playing "Down" backwards: speed -1 starting
			// at time 1, so the clip runs in reverse toward its start.
			gameObject.animation["Down"].speed = -1;
			gameObject.animation["Down"].time = 1;
			gameObject.animation.Play("Down");
			
		}
		
		if(liftdown == true && liftupword == false)
		{
			Debug.Log ("liftdown is true");
			// Set before the idle check, so the flag flips even when the clip is still playing and
			// the request stays pending.
			liftupword = true;
			if (animation.isPlaying == false)
			{
				defaultanimation = false;
				liftdown = false;
				gameObject.animation["Down"].time = 0;
				gameObject.animation["Down"].speed = 1;
				gameObject.animation.Play("Down");
			
			}
		}
		
		// A lowered lifter can return to rest through "normal" instead of the reversed "Down"
		// clip.
		if(defaultanimation == false && liftdownNormal == true)
		{
			Debug.Log ("liftdownNormal is true");
			if (animation.isPlaying == false)
			{
				defaultanimation = true;
				liftdownNormal = false;			
				gameObject.animation.Play("normal");
			
			}
		}
	}
	
	
	
	void OnCollisionStay(Collision collision)
	{
		// Only levels 5 and 10 steer the arrow toward parking while the lifter rests on a boat and
		// parking is not yet done.
		if(PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 10 )
		{
			if(collision.gameObject.tag == "Boats")
			{
				if(CarParkingScript.parked == false)
				{	
					Debug.Log("saly andr q ni a rha");
					arrow.setTarget(GameObject.Find ("CarParking").name);
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		Debug.Log ("in lifter working on collision enter ............ : " + car1lifted);

		// Both checks run on the same contact; a Car1 hit sets car1lifted before the Car2 test, so
		// lifting Car1 first prevents the warning.
		if (PlayerPrefs.GetInt ("LevelNo") == 3 || PlayerPrefs.GetInt ("LevelNo") == 5 || PlayerPrefs.GetInt ("LevelNo") == 8 || PlayerPrefs.GetInt ("LevelNo") == 10) {
			if (collision.gameObject.name == "Car1") {
				car1lifted = true;
				
			}
		}
		if(PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 8 || PlayerPrefs.GetInt("LevelNo") == 10 )
			{
			// Touching Car2 before Car1 shows the warning dialog and sets stopsteer to false.
			if(collision.gameObject.name == "Car2" && car1lifted == false)
			{
				Debug.Log("level fail here");
				warningdialoge.SetActive(true);
				Rotation.stopsteer = false;	
				
			}
		}

		if(PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 10)
		{
			if(collision.gameObject.name == "Car1" || collision.gameObject.name == "Car2")
			{
				if(collision.gameObject.name == "Car1")
				{
					car1lifteddone = true;
				}else if(collision.gameObject.name == "Car2")
				{
					car2lifteddone = true;
				}
				
					
					// After either car is touched, the arrow points to the parking point.
					arrow.setTarget(carparkingpoint.name);
			}	
			
		}
		Debug.Log ("in Lifter working oncollision enter : "+ collision.gameObject.tag);	
		
		if(collision.gameObject.tag == "Boats")
		{
			if(PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 10)
			{
				Debug.Log ("in booasts enter");
				// Unparents both cars when the lifter meets a boat, so the cars stop following
				// their previous parent's transform.
				car1.transform.parent = null;			
				car2.transform.parent = null;	
			}
		}
	}
	
	
	bool opened=false;
	void OnTriggerEnter(Collider coll)
	{
		Debug.Log("Lifter working trigger enter : "+ coll.collider.tag);
		
		if (coll.collider.tag == "PlanArea" && opened == false) {
	
			Debug.Log ("enter in plan area");				
				// If the lifter is still animating, opened stays false and the next entry into the
				// plan area tries again.
				if (animation.isPlaying == false)
				{
					AeroPlane.animation.Play ("open");
					opened = true;
				}
			
		}
	}
}
