/*
 * Sets up a gameplay scene for the level number stored under the "LevelNo" PlayerPrefs key. Start
 * first slides a per-level name image across the screen and back, then turns on the matching child
 * level object. It then switches between two control sets: train levels (1, 3, 6, 10) use
 * SmoothFollow and the horn and train controls. Crane levels (2, 4, 5, 7, 8, 9) use
 * SmoothFollowOld, the crane controller, accelerate, brake, neutral gear and liftFromStation.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {
	/// <summary>
	/// Static copy of the stored level number, refreshed every time a scene with this component
	/// starts.
	/// </summary>
	public static int levelnumber=0;
	public Camera main;
	public SmoothFollow smoothFollowScript;
	public SmoothFollowOld smoothFollowOldScript;
	public GameObject trainhornbtn;
	public GameObject trainControl;
	public GameObject cranecontrollerbox;
	public GameObject accelerate;
	public GameObject craneBreak;
	public GameObject gearN;
	public GameObject gearF;
	public GameObject gearR;
	public GameObject container1;
	public GameObject container2;
	public GameObject container3;
	public GameObject liftFromtrain;
	public GameObject liftFromStation;
	public GameObject names;
	public GameObject plan;
	public GameObject containers;
	Image namesImage;

	// Use this for initialization
	void Start () {
		
		// Runs before levelnumber is assigned; it reads PlayerPrefs itself, so the order does not
		// affect which name sprite it loads.
		MoveTheLevelNumber();
		 
		// GetInt returns 0 when the key has never been saved; 0 or any value above 10 matches no
		// branch below, so no level child or control set is switched on.
		levelnumber = PlayerPrefs.GetInt("LevelNo");
		Debug.Log("player pref in level manager : "+PlayerPrefs.GetInt("LevelNo") );
		
		//if level 1 is selected
		if(PlayerPrefs.GetInt("LevelNo") == 1)
		{	
			// Children of this object are one per level in order, so level 1 uses child index 0
			// and level 10 uses index 9; a missing child makes GetChild throw.
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);	
			
			// Exactly one of the two follow scripts is enabled in each branch, so only one of them
			// drives the camera.
			smoothFollowScript.enabled = true;
			smoothFollowOldScript.enabled = false;
			
			// Rotation.stopsteer is static; levels 4, 5, 8 and 9 never assign it, so there it
			// keeps whatever value it already had.
			Rotation.stopsteer = false;
			trainhornbtn.SetActive(true);
			trainControl.SetActive(true);
			cranecontrollerbox.SetActive(false);
			accelerate.SetActive(false);
			craneBreak.SetActive(false);
			gearN.SetActive(false);
			
			
		}
		
		//if level 2 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 2)
		{		
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = false;
			liftFromStation.SetActive(true);
			smoothFollowOldScript.enabled = true;
			
			Rotation.stopsteer = false;
			trainhornbtn.SetActive(false);
			trainControl.SetActive(false);
			cranecontrollerbox.SetActive(true);
			accelerate.SetActive(true);
			craneBreak.SetActive(true);
			gearN.SetActive(true);
			
			
			
		}
		
		//if level 3 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 3)
		{		
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = true;
			smoothFollowOldScript.enabled = false;
			
			// Levels 3 and 6 hide the containers group and show the three individual containers
			// instead.
			containers.SetActive(false);
			
			Rotation.stopsteer = false;
			trainhornbtn.SetActive(true);
			trainControl.SetActive(true);
			cranecontrollerbox.SetActive(false);
			accelerate.SetActive(false);
			craneBreak.SetActive(false);
			gearN.SetActive(false);
			container1.SetActive(true);
			container2.SetActive(true);
			container3.SetActive(true);
			
			
			
			
		}
		
		//if level 4 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 4)
		{			
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = false;
			smoothFollowOldScript.enabled = true;
			liftFromStation.SetActive(true);
			trainhornbtn.SetActive(false);
			trainControl.SetActive(false);
			cranecontrollerbox.SetActive(true);
			accelerate.SetActive(true);
			craneBreak.SetActive(true);
			gearN.SetActive(true);
			
		}
		
		//if level 5 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 5)
		{		
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = false;
			smoothFollowOldScript.enabled = true;
			
			liftFromStation.SetActive(true);
			trainhornbtn.SetActive(false);
			trainControl.SetActive(false);
			cranecontrollerbox.SetActive(true);
			accelerate.SetActive(true);
			craneBreak.SetActive(true);
			gearN.SetActive(true);	
			
			
			
		}
		
		//if level 6 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 6)
		{		
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = true;
			smoothFollowOldScript.enabled = false;
		 containers.SetActive(false);
			Rotation.stopsteer = false;
			trainhornbtn.SetActive(true);
			trainControl.SetActive(true);
			cranecontrollerbox.SetActive(false);
			accelerate.SetActive(false);
			craneBreak.SetActive(false);
			gearN.SetActive(false);
			container1.SetActive(true);
			container2.SetActive(true);
			container3.SetActive(true);
			
			
		}
		//if level 7 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 7)
		{
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = false;
			smoothFollowOldScript.enabled = true;
			
			liftFromStation.SetActive(true);
			// Level 7 is the only branch that sets stopsteer to true.
			Rotation.stopsteer = true;
			trainhornbtn.SetActive(false);
			trainControl.SetActive(false);
			cranecontrollerbox.SetActive(true);
			accelerate.SetActive(true);
			craneBreak.SetActive(true);
			gearN.SetActive(true);	
			
		}
		
		else if(PlayerPrefs.GetInt("LevelNo") == 8)
		{		
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = false;
			smoothFollowOldScript.enabled = true;
			
			liftFromStation.SetActive(true);
			trainhornbtn.SetActive(false);
			trainControl.SetActive(false);
			cranecontrollerbox.SetActive(true);
			accelerate.SetActive(true);
			craneBreak.SetActive(true);
			gearN.SetActive(true);
		}
		
		//if level 9 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 9)
		{	
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = false;
			smoothFollowOldScript.enabled = true;
			
			liftFromStation.SetActive(true);
			trainhornbtn.SetActive(false);
			trainControl.SetActive(false);
			cranecontrollerbox.SetActive(true);
			accelerate.SetActive(true);
			craneBreak.SetActive(true);
			gearN.SetActive(true);	
			
		}
		
		//if level 10 is selected
		else if(PlayerPrefs.GetInt("LevelNo") == 10)
		{	
			// Level 10 matches the other train levels but leaves the container objects untouched.
			this.gameObject.transform.GetChild(PlayerPrefs.GetInt("LevelNo") - 1).gameObject.SetActive(true);
			
			smoothFollowScript.enabled = true;
			smoothFollowOldScript.enabled = false;
			
			Rotation.stopsteer = false;
			trainhornbtn.SetActive(true);
			trainControl.SetActive(true);
			cranecontrollerbox.SetActive(false);
			accelerate.SetActive(false);
			craneBreak.SetActive(false);
			gearN.SetActive(false);
		}
		
		
	}
	
	/// <summary>
	/// Shows the level's name as a sprite from Resources and animates it in and out with iTween.
	/// </summary>
	void MoveTheLevelNumber()
	{
		Debug.Log("level number move");
		// Requires a scene object named "Names" with an Image component, or this line throws.
		namesImage = GameObject.Find ("Names").GetComponent<Image> ();
			
		// The path is built from the level number, e.g. level 3 loads "Names/l3"; if no sprite
		// exists there, the Image gets a null sprite.
		Sprite levelName = (Sprite)Resources.Load("Names/l" + PlayerPrefs.GetInt("LevelNo"), typeof(Sprite));
		
		namesImage.sprite = levelName; 
		
		// Slides to local x 7.06 over 2.5 seconds; oncompletetarget makes iTween call MoveBack on
		// this object, not on the image.
		iTween.MoveTo(namesImage.gameObject, iTween.Hash("x",7.06f,"time",2.5f,"islocal",true,"oncomplete","MoveBack","oncompletetarget",gameObject));
	}
	
	void MoveBack()
	{
		// Second leg of the animation: moves the image to x 20.9 over 2.5 seconds, without the
		// islocal flag.
		iTween.MoveTo(namesImage.gameObject, iTween.Hash("x",20.9f,"time",2.5f));
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
