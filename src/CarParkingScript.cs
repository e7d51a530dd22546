/*
 * Acts as the drop-off trigger for the towing and lifting levels. A car carried by the tow truck
 * is released here once the tow animation reports it lowered. That car is flagged by
 * CarworkingwithTrailer.car1load or car2load and by the PlayerPrefs key "cars". Once released, it
 * gets a new Rigidbody and is unparented. Depending on LevelNo, the trigger then moves to the next
 * drop point, hands control to the lifter, or ends the level through GameCompleteScript.
 */
using UnityEngine;

public class CarParkingScript : MonoBehaviour
{
	private GameCompleteScript gamecompscript;

	/// <summary>
	/// In levels 5 and 10 this records that the first lifted car has been parked, so the next entry
	/// can finish the level.
	/// </summary>
	public static bool parked = false;

	public GameObject car1;

	public GameObject car2;

	public ArrowScript lifterarrow;

	public ArrowScript arrow;

	public GameObject animationupbtn;

	public GameObject animationdownbtn;

	public GameObject gearup;

	public GameObject geardown;

	public GameObject gearneutral;

	private CarMoving mainCar;

	public GameObject MainCam;

	public SmoothFollow smoothFollowScript;

    private bool carlifteddone;
    private bool done;

	private void Start()
	{
        // Static fields keep their value across scene reloads, so the flag is cleared each time
        // the level starts.
        CarParkingScript.parked = false;
        this.done = false;
		this.mainCar = (CarMoving)GameObject.FindGameObjectWithTag("Maincar").GetComponent("CarMoving");
		this.gamecompscript = (GameCompleteScript)GameObject.Find("GameCompCond").GetComponent("GameCompleteScript");
	}

	private void Update()
	{
		// Clears the tow truck's check flags every frame; CarworkingwithTrailer also clears them
		// when car 1 is loaded.
		TowtruckWorking.check1 = false;
		TowtruckWorking.check2 = false;
	}

	private void OnTriggerStay(Collider collision)
	{
		UnityEngine.Debug.Log("on trigger stay parking script : " + collision.gameObject.tag);
		UnityEngine.Debug.Log("towdown anim : " + TowTruckAnim.towupanimdown);
		// First drop-off needs a Boats-tagged collider inside, car 1 loaded, the tow animation
		// down, and "cars" equal to 1. CarworkingwithTrailer writes that key when it picks car 1
		// up.
		if (collision.gameObject.tag == "Boats" && CarworkingwithTrailer.car1load && TowTruckAnim.towupanimdown && PlayerPrefs.GetInt("cars") == 1)
		{
			if (!this.done)
			{
				this.done = true;
				UnityEngine.Debug.Log("car1 active");
				// Restores the physics body that was destroyed at pickup, then unparents the car;
				// switching it off and on fires its disable and enable callbacks with the new body
				// in place.
				Rigidbody rigidbody = this.car1.AddComponent<Rigidbody>();
				rigidbody.mass = 200f;
				rigidbody.useGravity = true;
				rigidbody.drag = 2f;
				this.car1.transform.parent = null;
				this.car1.SetActive(false);
				this.car1.SetActive(true);
			}
			// When the interior camera is on, it ends up switched off and the main camera object's
			// active state is flipped.
			if (this.mainCar.internalcm.enabled)
			{
				if (!this.mainCar.internalcm.enabled)
				{
					this.mainCar.internalcm.enabled = true;
				}
				else
				{
					this.mainCar.internalcm.enabled = false;
				}
				this.MainCam.SetActive(!this.MainCam.activeSelf);
			}
			UnityEngine.Debug.Log("towupanim value in parking : " + TowTruckAnim.towupanim);
			// Undoes the kinematic freeze applied in OnTriggerEnter so the tow truck can move
			// again.
			GameObject.Find("Tow_Truck").GetComponent<Rigidbody>().isKinematic = false;
			UnityEngine.Debug.Log("player prefs of car1 : " + PlayerPrefs.GetInt("cars"));
			this.car2.SetActive(true);
			this.arrow.setTarget(this.car2.name);
			this.animationupbtn.SetActive(true);
			// Moves this trigger to the second drop point: levels 1 and 6 share one spot, 3 and 8
			// another, and other levels keep it in place.
			if (PlayerPrefs.GetInt("LevelNo") == 1 || PlayerPrefs.GetInt("LevelNo") == 6)
			{
				base.gameObject.transform.position = new Vector3(157f, 2f, 655.2f);
			}
			else if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 8)
			{
				base.gameObject.transform.position = new Vector3(462.97f, 0.8f, -298.77f);
			}
			// Clearing this keeps the block from running again on the next physics step while the
			// trigger is still occupied.
			TowTruckAnim.towupanimdown = false;
			this.done = false;
			this.smoothFollowScript.distance = 10f;
		}
		if (collision.gameObject.tag == "Boats" && CarworkingwithTrailer.car2load && TowTruckAnim.towupanimdown && PlayerPrefs.GetInt("cars") == 2)
		{
			if (!this.done)
			{
				this.done = true;
				UnityEngine.Debug.Log("car2 active");
				Rigidbody rigidbody = this.car2.AddComponent<Rigidbody>();
				rigidbody.mass = 200f;
				rigidbody.drag = 2f;
				rigidbody.useGravity = true;
				this.car2.transform.parent = null;
				this.car2.SetActive(false);
				this.car2.SetActive(true);
			}
			if (this.mainCar.internalcm.enabled)
			{
				if (!this.mainCar.internalcm.enabled)
				{
					this.mainCar.internalcm.enabled = true;
				}
				else
				{
					this.mainCar.internalcm.enabled = false;
				}
				this.MainCam.SetActive(!this.MainCam.activeSelf);
			}
			// Both load flags are cleared after the second car is dropped.
			CarworkingwithTrailer.car1load = false;
			CarworkingwithTrailer.car2load = false;
			// Levels 3 and 8 carry on with the lifter: the tow truck is hidden, the camera follows
			// the Lifter and the gear buttons return to neutral. Other levels complete here and
			// freeze time.
			if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 8)
			{
				this.animationupbtn.SetActive(true);
				GameObject.Find("Tow_Truck").SetActive(false);
				this.smoothFollowScript.SetTarget(GameObject.Find("Lifter").transform);
				this.lifterarrow.setTarget(this.car1.name);
				if (this.gearup.activeSelf)
				{
					this.gearup.SetActive(false);
					this.gearneutral.SetActive(true);
				}
				else if (this.geardown.activeSelf)
				{
					this.geardown.SetActive(false);
					this.gearneutral.SetActive(true);
				}
			}
			else
			{
				this.gamecompscript.LevelComp();
				Time.timeScale = 0f;
			}
			TowTruckAnim.towupanimdown = false;
			this.smoothFollowScript.distance = 10f;
		}
	}

	private void OnTriggerEnter(Collider collision)
	{
		UnityEngine.Debug.Log("in Ontriigerenter funct in parking script" + collision.collider.gameObject.tag);
		// Completes the level when the main car or loader truck enters while
		// CarworkingwithTrailer.loaded is set; clearing the flag stops a second entry from
		// completing it again.
		if (collision.collider.gameObject.tag == "Maincar" || collision.collider.gameObject.tag == "loaderTruck")
		{
			if (CarworkingwithTrailer.loaded)
			{
				UnityEngine.Debug.Log("level over");
				CarworkingwithTrailer.loaded = false;
				this.gamecompscript.LevelComp();
				Time.timeScale = 0f;
			}
		}
		if (collision.collider.gameObject.tag == "Boats")
		{
			// A loaded car entering shows the lower button and makes the tow truck kinematic, so
			// physics no longer moves it during the drop.
			if (CarworkingwithTrailer.car1load || CarworkingwithTrailer.car2load)
			{
				UnityEngine.Debug.Log("add rigid body here");
				this.animationdownbtn.SetActive(true);
				GameObject.Find("Tow_Truck").GetComponent<Rigidbody>().isKinematic = true;
			}
		}
		if (collision.collider.gameObject.tag == "Boats")
		{
			// Levels 5 and 10 use the lifter. The first entry after LifterWorking.car1lifteddone
			// marks the car parked, aims the lifter arrow at Car2 and moves the trigger. A later
			// entry after car2lifteddone completes the level.
			if (PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 10)
			{
				if (!CarParkingScript.parked && LifterWorking.car1lifteddone)
				{
					UnityEngine.Debug.Log("car1 parked");
					CarParkingScript.parked = true;
					this.lifterarrow.setTarget(GameObject.Find("Car2").name);
					this.car1.SetActive(false);
					this.car1.SetActive(true);
					base.gameObject.transform.position = new Vector3(-507.94f, 5.36f, 357.86f);
				}
				if (CarParkingScript.parked && LifterWorking.car2lifteddone)
				{
					UnityEngine.Debug.Log("car2 parked");
					this.gamecompscript.LevelComp();
				}
			}
		}
	}
}
