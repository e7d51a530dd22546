/*
 * Button handlers that drive the lifter and tow truck animations by setting flags on them. Each
 * handler sets a flag on one object and clears the opposite one. animatedown alternates the lift
 * between its "down" and "normal" requests. The touch field records which one comes next, and
 * animateup resets it to 1.
 */
using UnityEngine;

public class LifterAnimation : MonoBehaviour {
	public LifterWorking lift;
	public TowtruckWorking tow;
	public GameObject lifterup;
	public GameObject lifterdown;
	int touch =1;
	int touchup=1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void animateup()
	{
		touch = 1;
		if (lift.liftup == false) 
		{
			lift.liftdown = false;
			lift.liftup = true;
		}
		
		
		if(tow.towup == false)
		{
			tow.towdown = false;
			tow.towup = true;
		}
	}
	
	public void animatedown()
	{
		Debug.Log("touch value %d" + touch);
		if(tow.towdown == false)
		{
			tow.towdown = true;
			tow.towup = false;
		}
		
		// Lift requests are ignored while its animation plays; the tow flags above are still
		// updated.
		if(touch == 1 && lift.animation.isPlaying == false)
		{
			touch = 0;
			lift.liftdown = true;
			lift.liftdownNormal = false;
		}
		
		else if(lift.animation.isPlaying == false && touch == 0)
		{
			touch = 1;
			lift.liftdown = false;
			lift.liftdownNormal = true;
		}
	}
}
