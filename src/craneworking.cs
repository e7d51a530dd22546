/*
 * Drives a crane from three UI sliders. Buttons set a flag for each motion, and Update moves the
 * matching part every frame while its flag is set. Releasing resets the sliders to the middle,
 * clears all flags and stops the motor sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class craneworking : MonoBehaviour {

	public GameObject CraneUperPart;
	public GameObject CraneUperBar;
	public GameObject craneextendedbaar;
	public SoundManager sound1;
	bool rotatecrane;
	bool rotateup;
	bool craneextend;


	// Use this for initialization
	void Start () {
	
		sound1 =(SoundManager)GameObject.Find ("Game play Sound").GetComponent("SoundManager");
	}
	
	// Update is called once per frame
	void Update () {
	
		// 0.5 is the neutral slider value: above it the upper part turns one way at 10 degrees per
		// second, below it the other way.
		if(rotatecrane== true)
		{
			if(GameObject.Find ("RotateCrane") != null)
			{
				if(GameObject.Find ("RotateCrane").GetComponent<Slider>().value > 0.5)
				CraneUperPart.transform.Rotate(new Vector3 (0,0,Time.deltaTime*10f));
				else if(GameObject.Find ("RotateCrane").GetComponent<Slider>().value < 0.5)
					CraneUperPart.transform.Rotate(new Vector3 (0,0,Time.deltaTime*-10f));
			}
		}
		
		if(rotateup==true)
		{
				if(GameObject.Find ("LiftUpCrane") != null)
				{
				if(GameObject.Find ("LiftUpCrane").GetComponent<Slider>().value > 0.5)
				{
					// The limit compares the x component of the local rotation quaternion, not an
					// angle, and is checked before the step, so the bar can pass it by one frame's
					// turn.
					if(CraneUperBar.transform.localRotation.x>=-0.2754253)
					CraneUperBar.transform.Rotate(new Vector3 (Time.deltaTime*-10,0,0));
				}
				else if(GameObject.Find ("LiftUpCrane").GetComponent<Slider>().value < 0.5)
				{
					if(CraneUperBar.transform.localRotation.x<=-0.009537593)
					CraneUperBar.transform.Rotate(new Vector3 (Time.deltaTime*10f,0,0));
				}
					
					}
			}
		if(craneextend == true)
		{

				if(GameObject.Find ("ExtendCraneBaar") != null)
				{
				if(GameObject.Find ("ExtendCraneBaar").GetComponent<Slider>().value > 0.5){
					
					// The extendable bar moves along local y at one unit per second and is kept
					// between about -4.13 and -1.99. Each bound is checked before the move is
					// made.
					if(craneextendedbaar.transform.localPosition.y >= -4.13){
						craneextendedbaar.transform.localPosition=new Vector3(craneextendedbaar.transform.localPosition.x,(Time.deltaTime*-1)+craneextendedbaar.transform.localPosition.y,craneextendedbaar.transform.localPosition.z);
					}         
						
				}		
				
				else if(GameObject.Find ("ExtendCraneBaar").GetComponent<Slider>().value < 0.5){
					
					if(craneextendedbaar.transform.localPosition.y <= -1.991092){
						
						craneextendedbaar.transform.localPosition=new Vector3(craneextendedbaar.transform.localPosition.x,(Time.deltaTime*1)+craneextendedbaar.transform.localPosition.y,craneextendedbaar.transform.localPosition.z);
					}
				
				}
					
					}
		
			}
		
	
	}
	
	public void RoateCrane()
	{
		Debug.Log ("rotate again");
		rotatecrane = true;
		sound1.playCollision();
	}
	
	public void RotateOnPressButton()
	{
		Debug.Log ("in f-u kndfdksfjk-ds-");
		
	}
	public void ReleaseRotateButton()
	{
		
		Debug.Log ("released");
	
		// Centering all three sliders puts them back at the neutral 0.5, so no motion is chosen
		// when a flag is set again.
		GameObject.Find ("RotateCrane").GetComponent<Slider>().value=0.5f;
		GameObject.Find ("LiftUpCrane").GetComponent<Slider>().value=0.5f;
		GameObject.Find ("ExtendCraneBaar").GetComponent<Slider>().value=0.5f;
		rotatecrane=false;
		rotateup=false;
		craneextend=false;
		sound1.StopCollisionSound();
	}
	
	public void RotateUp()
	{	sound1.playCollision();
		rotateup = true;
		
	}
	public void CraneExtend()
	{sound1.playCollision();
		craneextend = true;
		
	}
}
