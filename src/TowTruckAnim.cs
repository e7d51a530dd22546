/*
 * Holds two static flags for the tow truck's lift state, cleared when the scene starts and set by
 * TowtruckWorking or through setAnimbool and setAnimbooldown.
 */
using UnityEngine;

public class TowTruckAnim : MonoBehaviour {
	
	public static bool towupanim=false;
	
	public static bool towupanimdown;
	
	// Use this for initialization
	void Start () {
		towupanim=false;
		towupanimdown=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void setAnimbool()
	{
		
		towupanim=true;
	}
	
	public void setAnimbooldown()
	{
		
		towupanimdown=true;
	}
}
