/*
 * Drives the loading of a car, chosen by the car field (1 or 2), onto the tow truck or the loader
 * truck's trailer. While the tow lift is engaged, the car is parented to the tow truck and its
 * Rigidbody removed. Which car is loaded goes into static flags and the PlayerPrefs key "cars",
 * which CarParkingScript reads for the drop-off. A loader-truck collision after the trailer's
 * upper trigger snaps the car into one of two trailer slots. Filling the second slot sets loaded
 * and queues a camera hand-off to the truck for the next Update.
 */
using System;
using UnityEngine;

public class CarworkingwithTrailer : MonoBehaviour
{
	/// <summary>
	/// Set once both trailer slots are filled; CarParkingScript then ends the level when the main
	/// car or loader truck enters its trigger.
	/// </summary>
	public static bool loaded = false;

	/// <summary>
	/// Raised when the trailer's upper trigger is touched and consumed by the next loader-truck
	/// collision that fills a slot.
	/// </summary>
	public bool trailerUpercollisionFlag;

	public GameObject trailer;

	public GameObject car2;

	public GameObject lifter;

	public GameObject Towtruck;

	public GameObject gearup;

	public GameObject geardown;

	public GameObject gearneutral;

	public GameObject animationupbtn;

	public GameObject animationdownbtn;

	private bool controltotruck;

	public static bool car1load;

	public static bool car2load;

	private bool leveldone;


	/// <summary>
	/// Selects both the load branch and the trailer slot; filling slot 1 switches it to 2.
	/// </summary>
	public int car;

	public GameObject carparkingpoint;

	public Camera internalcm;

	public GameObject maincam;

	public SmoothFollow smoothFollowScript;

	public ArrowScript cararrow;

	public ArrowScript towarrow;

	private GameCompleteScript gamecompscript;

	public GameObject trailerUperObject;

	private bool parked;

	public static bool car1parked;

	public SoundManager sound1;

	private void Start()
	{
		this.sound1 = (SoundManager)GameObject.Find("Game play Sound").GetComponent("SoundManager");
		// Static fields outlive scene reloads, so the shared load flags are cleared at every level
		// start.
		CarworkingwithTrailer.loaded = false;
		CarworkingwithTrailer.car1load = false;
		CarworkingwithTrailer.car2load = false;
        this.trailerUpercollisionFlag = false;
		this.parked = false;
		this.controltotruck = false;
		this.gamecompscript = (GameCompleteScript)GameObject.Find("GameCompCond").GetComponent("GameCompleteScript");
	}

	private void Update()
	{
		// One-shot hand-off: shows the main camera, hides the lifter and follows the Truck at
		// distance 15 and height 7 except in level 5. It also returns the gear buttons to neutral,
		// then clears the request.
		if (this.controltotruck)
		{
			this.maincam.SetActive(true);
			UnityEngine.Debug.Log("control to truck");
			this.lifter.SetActive(false);
			if (GameObject.Find("Truck").activeSelf && PlayerPrefs.GetInt("LevelNo") != 5)
			{
				this.smoothFollowScript.SetTarget(GameObject.Find("Truck").transform);
				this.smoothFollowScript.distance = 15f;
				this.smoothFollowScript.height = 7f;
			}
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
			this.controltotruck = false;
		}
	}


	private void OnTriggerEnter(Collider collision)
    {
		if (collision.collider.tag == "trailerUperCollider" && this.trailerUperObject.activeSelf) {
			UnityEngine.Debug.Log("idr q ni a rha");
			this.trailerUpercollisionFlag = true;
		}
    }

	private void OnCollisionStay(Collision coll)
	{
		// Pickup needs TowtruckWorking.liftnow equal to 2, the up animation playing but not
		// lowered, the tow truck active, contact with the main car, and at least one car still
		// unloaded.
		if (!TowTruckAnim.towupanimdown && TowtruckWorking.liftnow == 2 && this.Towtruck.activeSelf && coll.gameObject.tag == "Maincar" && (!CarworkingwithTrailer.car1load || !CarworkingwithTrailer.car2load) && TowTruckAnim.towupanim)
		{
			UnityEngine.Debug.Log("in car load funct");
			if (this.car == 1 && !CarworkingwithTrailer.car1load)
			{
				UnityEngine.Debug.Log("in car1load false");
				// The car follows the truck as a child without its own body; CarParkingScript adds
				// a new Rigidbody on drop-off.
				base.gameObject.transform.parent = this.Towtruck.transform;
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<Rigidbody>());
				base.gameObject.SetActive(false);
				base.gameObject.SetActive(true);
				this.cararrow.setTarget(this.carparkingpoint.name);
				this.towarrow.setTarget(this.carparkingpoint.name);
				this.smoothFollowScript.distance = 13f;
				this.animationupbtn.SetActive(false);
				this.animationdownbtn.SetActive(false);
				CarworkingwithTrailer.car1load = true;
				TowtruckWorking.check1 = false;
				TowtruckWorking.check2 = false;
				PlayerPrefs.SetInt("cars", 1);
			}
			else if (this.car == 2 && !CarworkingwithTrailer.car2load)
			{
				UnityEngine.Debug.Log("in car2load false");
				base.gameObject.transform.parent = this.Towtruck.transform;
				UnityEngine.Object.Destroy(base.gameObject.GetComponent<Rigidbody>());
				base.gameObject.SetActive(false);
				base.gameObject.SetActive(true);
				this.cararrow.setTarget(this.carparkingpoint.name);
				this.towarrow.setTarget(this.carparkingpoint.name);
				this.smoothFollowScript.distance = 13f;
				this.animationupbtn.SetActive(false);
				this.animationdownbtn.SetActive(false);
				CarworkingwithTrailer.car2load = true;
				PlayerPrefs.SetInt("cars", 2);
			}
			// Reset so the pickup cannot repeat until liftnow is 2 again.
			TowtruckWorking.liftnow = 0;
		}
	}


	private void OnCollisionEnter(Collision collision)
	{

		// Contact with the lifter tool aims the car arrow at the trailer; contact with a
		// park-tagged collider completes the level.
		foreach (ContactPoint contactPoint in collision.contacts)
		{
			if (contactPoint.otherCollider.tag == "LifterTool")
			{
				this.cararrow.setTarget(this.trailer.name);
			}
			if (contactPoint.otherCollider.tag == "park")
			{
				this.gamecompscript.LevelComp();
			}
		}
        UnityEngine.Debug.Log("in oncollisionenter .................................." + collision.gameObject.tag);

		// Slot 1 sits at local z 0.67 with no rotation, and the Rigidbody and Collider are
		// removed. Because parked is now true, the slot 2 block below cannot also run in this
		// call.
		if (collision.gameObject.tag == "loaderTruck" && !this.parked && this.trailerUpercollisionFlag && this.car == 1)
		{			
            this.trailerUpercollisionFlag = false;
			this.parked = true;
			base.gameObject.transform.parent = this.trailer.gameObject.transform;
			base.gameObject.transform.localPosition = new Vector3(-0.024f, 0.282f, 0.67f);
			base.gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			UnityEngine.Object.Destroy(base.transform.GetComponent<Rigidbody>());
			UnityEngine.Object.Destroy(base.transform.GetComponent<Collider>());
			this.car2.SetActive(true);
			this.car = 2;
			UnityEngine.Debug.Log("parking point name : " + this.carparkingpoint.name);
			if (PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 10)
			{
				UnityEngine.Debug.Log("saly andr q ni a rha");
				this.cararrow.setTarget(this.carparkingpoint.name);
			}
			else
			{
				this.cararrow.setTarget(this.car2.name);
			}
		}
		// Slot 2 sits at local z -0.56. In levels 3 and 8 the level also completes here when
		// LifterWorking.car1lifted is set.
		if (collision.gameObject.tag == "loaderTruck" && !this.parked && this.trailerUpercollisionFlag && this.car == 2)
		{
			this.trailerUpercollisionFlag = false;
			this.parked = true;
			base.gameObject.transform.parent = this.trailer.gameObject.transform;
			base.gameObject.transform.localPosition = new Vector3(-0.02f, 0.28f, -0.56f);
			base.gameObject.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			UnityEngine.Object.Destroy(base.transform.GetComponent<Rigidbody>());
			UnityEngine.Object.Destroy(base.transform.GetComponent<Collider>());
			this.controltotruck = true;
			CarworkingwithTrailer.loaded = true;
			if (PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 10)
			{
				this.cararrow.setTarget(this.carparkingpoint.name);
			}
			UnityEngine.Debug.Log("car1lifted : " + LifterWorking.car1lifted);
			if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 8)
			{
				if (LifterWorking.car1lifted)
				{
					this.gamecompscript.LevelComp();
				}
			}
		}
		// A Boats-tagged part of this car touching PLAN or body colliders fails the level;
		// leveldone makes that happen once even when several contacts match.
		if (!this.leveldone)
		{
			UnityEngine.Debug.Log("car down");
			foreach (ContactPoint contactPoint in collision.contacts)
			{
				UnityEngine.Debug.Log("OnCollisionStay Funtion car down" + contactPoint.thisCollider.name + "  " + contactPoint.thisCollider.tag);
				if ((contactPoint.thisCollider.tag == "Boats" && contactPoint.otherCollider.tag == "PLAN") || (contactPoint.thisCollider.tag == "Boats" && contactPoint.otherCollider.tag == "body"))
				{
					this.sound1.playCollision();
					this.gamecompscript.LevelFail();
					this.leveldone = true;
				}
			}
		}
	}
}
