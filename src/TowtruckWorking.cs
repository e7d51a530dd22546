/*
 * Counts the car doors touching the tow truck and raises or lowers its lift animation. Door state
 * is kept in static fields so other scripts can read it, and Start resets it on each scene load.
 */
using UnityEngine;
using System.Collections;

public class TowtruckWorking : MonoBehaviour {
	
	public bool towup;
	public bool towdown;
	private bool defaultanim;
	
	public GameObject car1;
	
	/// <summary>
	/// Number of distinct doors that have touched the truck, from 0 to 2; check1 and check2 mark
	/// the left and right door so each is counted once.
	/// </summary>
	public static int liftnow=0;
	
	public static bool check1;
	public static bool check2;
	// Use this for initialization
	void Start () {
		check1=false;
		check2=false;
		liftnow=0;
		defaultanim=false;
	}
	
	IEnumerator animdown()
	{
		Debug.Log("in animation down");
		yield return new WaitForSeconds(2f);
		TowTruckAnim.towupanimdown=true;
		TowTruckAnim.towupanim=false;
		
	}
	
	void OnTriggerStay(Collider collision)
	{
	
	
	}
	
	 void OnTriggerEnter(Collider collision)
	{

		Debug.Log("on trigger enter in towtruck working : "+collision.gameObject.tag);
		Debug.Log("check 1 value : "+check1);
		Debug.Log("check 2 value : "+check2);
		Debug.Log("loftnow value in towtruck working : "+liftnow);
		if(collision.gameObject.tag=="leftdoor" && !check1)
			{
			
			Debug.Log("in left door chewck1");
				
				
				
				if(liftnow<2)
				{
					liftnow++;
				}
				
				
			check1=true;
		}
		if(collision.gameObject.tag=="rightdoor" && !check2)
		{
			Debug.Log("both door collides");
				if(liftnow<2)
				{
					liftnow++;
				}
			check2=true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// towup and towdown are acted on only while the truck's own animation is idle, and
		// defaultanim makes them alternate: up is taken only when lowered, down only when raised.
		if(towup && !defaultanim && !this.animation.isPlaying)
		{
			defaultanim=true;
			TowTruckAnim.towupanimdown=false;
			towup=false;
			this.gameObject.transform.GetChild(1).animation["TowUp"].speed=1;
			this.gameObject.transform.GetChild(1).animation["TowUp"].time=0;
			this.gameObject.transform.GetChild(1).animation.Play("TowUp");
		}
		if(towdown && defaultanim && !this.animation.isPlaying)
		{
			defaultanim=false;
			TowTruckAnim.towupanimdown=true;
			TowTruckAnim.towupanim=false;
			StartCoroutine(animdown());
			towdown=false;
			// Lowering replays the same TowUp clip on child 1 backwards, starting from time 1.
			this.gameObject.transform.GetChild(1).animation["TowUp"].speed=-1;
			this.gameObject.transform.GetChild(1).animation["TowUp"].time=1;
			this.gameObject.transform.GetChild(1).animation.Play("TowUp");
		}
	}
}
