/*
 * Drives a car from integer control values set from outside: Gearvalue picks the direction,
 * RaceValue enables throttle, and BrakeValue cuts throttle and brakes. Each Update writes motor
 * and brake torque to every collider in wheelcollider, spins and steers the meshes in wheelarray
 * using wheelcollider[1]'s rpm, and switches the lights. In reverse, the SmoothFollow camera found
 * in Start follows BackCameraPointer; forward gear returns it to the car.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CarMoving : MonoBehaviour {

	
	public int Speed = 15;

	public float steerangle = 20.0f;

	public GameObject[] wheelarray;
  public GameObject[] wheelcollider;
	
	public GameObject backlight;

	public float steer;
	
	public GameObject reverselight;

	

	public float divider=30f;

	public GameObject headlight;

	public GameObject[] particles;

	public int RaceValue;

  public int BrakeValue;


  public int Gearvalue;

  public float AcceleratorValue;
	
	public float SteeringTiltValue;

  public bool breaktriger;

	SmoothFollow smoothFollowScript;

 public  GameObject BackCameraPointer;
	// Use this for initialization
	void Start () {
		smoothFollowScript = (SmoothFollow) GameObject.Find("Main Camera").GetComponent("SmoothFollow");
      

	}
	
    public Vector3 centerofmass;
   public Camera internalcm;
	//New Behaviour for break light we could use bool value make it true event of acceleration is zero.
	IEnumerator applybreak() {
	yield return new WaitForSeconds(1);
    breaktriger =false;
		if(backlight != null) {
		backlight.SetActive(false);
		}
	}
    void OnTriggerEnter(Collider temp){

	}
	// Update is called once per frame
	void Update () {
        // steerangle is overwritten from steer every frame, so only steer has any effect.
        steerangle = steer;
        float rpmvalue = wheelcollider[1].GetComponent<WheelCollider>().rpm;
     rigidbody.centerOfMass  = centerofmass ;
		
    // Brake overrides throttle by zeroing RaceValue first, so the chain below gives 0.
    if(BrakeValue==1)
    {
      RaceValue=0;
      AcceleratorValue=0f;
    }
		   // AcceleratorValue is -1 in reverse and +1 forward when RaceValue is 1. RaceValue 1
		   // with Gearvalue 0 keeps the previous value.
		   if(Gearvalue==-1 && RaceValue==1)
      {     
        AcceleratorValue=-1;
    

      }
      else if(Gearvalue==1 && RaceValue==1)
      {        
        AcceleratorValue=RaceValue;
       
      }
      else if(RaceValue==0)
      {
        AcceleratorValue=0;
      }
		
		
      
		  //Head lights on/off
		 if (Input.GetKeyUp(KeyCode.L)) {
			  headlight.SetActive(!headlight.activeSelf); 
		  }
		  
		  // breaktriger is set further down, so the first brake frame releases the brakes and
		  // later frames apply Speed times 10, which is 150 at the default.
		  if(breaktriger && BrakeValue==1) {
				for(int i = 0; i < wheelcollider.Length; i++){
					Debug.Log("in break cond");
					wheelcollider[i].GetComponent<WheelCollider>().brakeTorque = Speed*10;
				}
						
		  }else{ 
		    
        for (int i = 0; i < wheelcollider.Length; i++){
          wheelcollider[i].GetComponent<WheelCollider>().brakeTorque = Speed*0;
		    }
		  }
		  // Reverse lights the reverse lamp and makes the camera follow BackCameraPointer, but
		  // only when both objects are assigned.
		  if(Gearvalue==-1){
			  if(reverselight != null && BackCameraPointer!=null){
				  reverselight.SetActive(true);

				  BackCameraPointer.SetActive(true);

                  smoothFollowScript.SetTarget(BackCameraPointer.transform);
			  }
		  }
		  if(Gearvalue==1){
			  if(BackCameraPointer!=null && BackCameraPointer.activeSelf){
				
                BackCameraPointer.SetActive(false);
                  smoothFollowScript.SetTarget(this.transform);
			  }
			  if(reverselight != null && backlight != null){
				  if(reverselight != null && backlight != null){
					reverselight.SetActive(false);
					backlight.SetActive(false);
				  }
			  }
		  }
		  if(BrakeValue == 1){
			  breaktriger = true;
                
				if(reverselight != null && !reverselight.activeSelf){
					
					     backlight.SetActive(true);
				}
		  }
       
			Debug.Log("RaceValue = %d" + RaceValue);
			  // Motor torque is Speed times AcceleratorValue, so reverse gives 15 × -1 = -15.
			  if(RaceValue == 1 || RaceValue == -1 || RaceValue == 0) {
				  for (int i = 0; i < wheelcollider.Length; i++){
					  Debug.Log("in speed for loop"+Speed*AcceleratorValue);
            wheelcollider[i].GetComponent<WheelCollider>().motorTorque = Speed *AcceleratorValue ;
				  }
				  //Local wheel turning
				  for (int i = 0; i < wheelarray.Length; i++){
             wheelarray[i].GetComponent<Transform>().Rotate(new Vector3(rpmvalue * 7 * Time.deltaTime, 0, 0));
				  }
			  }			

		  // The first half of wheelarray steers; with 4 wheels that is indexes 0 and 1. Setting
		  // localRotation replaces the parent's spin, so the first child is spun instead.
		  for (int i = 0; i < wheelarray.Length/2; i++){
			  wheelarray[i].GetComponent<Transform>().localRotation = Quaternion.Euler (0f, steerangle, 0f);
			   wheelarray[i].transform.GetChild(0).GetComponent<Transform>().Rotate(new Vector3(rpmvalue * 7 * Time.deltaTime, 0, 0));
             wheelcollider[i].GetComponent<Transform>().localRotation = Quaternion.Euler (0f, steerangle, 0f);
		  }
	}
}
