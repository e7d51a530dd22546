/*
 * Drives a wheeled vehicle from on-screen pedal, gear, lift, camera and horn objects, which it
 * picks by raycasting from the mouse or from touches through hcamera. Update does nothing until
 * isGameStarted(true) has been called, and it also stops while paused or after
 * SetGameOverWithCrash(true). In each active frame, the input pass sets the latched apply_gas and
 * apply_brakes flags, toggles isForwardGear and plays animations. A second pass turns those flags
 * into power or brake, writes them to the four WheelColliders from GetCollider, and spins the
 * visible tyres from their rpm. Start must run first, because it finds the pedals by name, moves
 * them near the right screen edge and creates the looping idle AudioSource whose pitch follows the
 * gas.
 */
using UnityEngine;
public class CarController : MonoBehaviour
{

    /// <summary>
    /// GetCollider reads WheelColliders from here by index. Entries 0 and 1 steer, and entries 2
    /// and 3 always receive drive or brake, so at least four entries are required.
    /// </summary>
    public Transform[] wheels;  
	/// <summary>
	/// Front visual parts that are yawed to show steering; only entries 0 and 1 are used.
	/// </summary>
	public Transform[] frdisks;  
	/// <summary>
	/// Visual tyres spun from wheel rpm. Entries 0 to 3 follow their own colliders; when
	/// IsTrailerActive is set, entries 4 to 11 all follow collider 3.
	/// </summary>
	public Transform[] tyre;
	private GameObject car; 
    public bool checkvehical;
    /// <summary>
    /// Applied to the rigidbody in Start and again every active frame, and replaced by
    /// Center_of_Mass_Break on frames where braking wins.
    /// </summary>
    public Vector3 Center_of_Mass;
    public Vector3 Center_of_Mass_Break;
    /// <summary>
    /// Motor torque for the frame. It is reset to 0 each active frame, set to +0.6 or -0.6 when gas
    /// is applied, then scaled by enginePower.
    /// </summary>
    private float power;
    public float enginePower;  
    /// <summary>
    /// Brake torque for the frame. It stays zero unless apply_brakes is set, and then becomes 0.07
    /// times the rigidbody mass.
    /// </summary>
    public float brake;  
    /// <summary>
    /// Copied to the steer angle of colliders 0 and 1 every active frame.
    /// </summary>
    public float steer;  

	/// <summary>
	/// Set true in Start and flipped on every press of the object named Gearlevel; it decides the
	/// sign of power.
	/// </summary>
	public bool isForwardGear = false;
	private int keypressed;

	public GameObject gas;
	public GameObject breakpad;
	public GameObject gear;
    public GameObject gear_base;
	public Camera hcamera;
	
	private bool front = false;
	private bool back = false;
	/// <summary>
	/// Pedal state is latched across frames. It clears only on a release over either pedal, on
	/// mobile when there are no touches, or in Pause.
	/// </summary>
	private bool apply_gas = false;
	private bool apply_brakes = false;
	private bool isPaused=false;
	
	private bool animat=false;
	private CarController carscript;

	private Vector3	v3StartRot;
	private Vector2	v2Axis;
	private float	fStartAngle;
	private bool	flag;
	
	private Vector2 lastMousePosition;
	public float totalRotation;
	private bool reachedMaxRotation;
	private bool isMouseUp;
	public float maxSteer=30f;
	/// <summary>
	/// Start overwrites the inspector value with 270 divided by the stored steer setting, so the
	/// default of 15 gives 18.
	/// </summary>
	public float divider=30f;
	public GameObject[] Carz;
   public GameObject Backlook;
private string gearstring = "Forward";
	public int i;
	private RaycastHit hit;
    private RaycastHit hit2;
	private RaycastHit hitt;
	
	       /// <summary>
	       /// Cached in Start. Only the Windows and macOS editors take the mouse branch in Update;
	       /// every other platform uses touches.
	       /// </summary>
	       RuntimePlatform platform;
	
               private Ray ray;
			   /// <summary>
			   /// Set only through SetGameOverWithCrash; while it is true, Update skips all input
			   /// and wheel work.
			   /// </summary>
			   private bool isGameOver=false;

private WheelHit whit;
	public bool IsTrailerActive;
public bool isFourWheelDrive;
public bool isGameStart;
public AudioClip sound_carIdle;
public AudioSource carIdle_audio;
public AudioClip crashsound;
/// <summary>
/// Time of the last collision that arrived while checks were off or that hit terrain. Update turns
/// checks back on 0.5 s after it.
/// </summary>
float timeToCollide;
	private Texture2D handleTexture;
	void Awake(){
		    
	}
	private RaycastHit hitinside;  
	private bool StartTheCar;
	public AudioClip Carignition;
	public GameObject StartTheCarText;
	public GameObject hornButton;
	public AudioClip hornSound;
	public float Brake;
	/// <summary>
	/// liftUp and liftDown gate the "up", "Down" and "normal" animations on the object. Start sets
	/// liftUp, so "up" must come first.
	/// </summary>
	private bool fallenDown;
	private bool liftUp;
	private bool liftDown;
	public GameObject look;
	public GameObject[] Tragets;
	/// <summary>
	/// Tracks whether the cambutton has switched internalcamera off; each press flips both values.
	/// </summary>
	private bool rotatecam;
	public Camera internalcamera;
	/// <summary>
	/// Becomes true after "Down" has played. The next down press then plays "normal" and clears it,
	/// and it also blocks "up" while it is set.
	/// </summary>
	private bool defaultanimation;
	public GameObject Arrow;
	/// <summary>
	/// True on frames where the gas is held; it raises or lowers the idle pitch.
	/// </summary>
	private bool touchDown;
	/// <summary>
	/// The horn plays only while this is true, and it starts out true.
	/// </summary>
	private bool EngineStart = true;
	public bool soundPlay = true;
	public bool soundStopFlag = true;
	/// <summary>
	/// Initialises input and collision state, places the pedals, reads the stored settings, and
	/// sets up the idle sound. Update relies on every object it finds here.
	/// </summary>
	void Start()
	{
	defaultanimation=false;
	rotatecam= false;
	liftUp=true;
		timeToCollide = Time.timeSinceLevelLoad;
		isCollisionEnable = true;
		iscollided = false;
		rigidbody.centerOfMass = Center_of_Mass;
		isForwardGear = true;
		apply_gas = false;
		apply_brakes = false;
		platform = Application.platform;
        carscript = (CarController) transform.GetComponent("CarController");
		flag = false;

		// Pedals are found by object name, so the scene must contain objects named Gas, Break,
		// Gearlevel and Gear_Base, as well as one named gear (lower case) used below.
		gas = GameObject.Find("Gas");
		breakpad = GameObject.Find("Break");

		gear = GameObject.Find("Gearlevel");
      gear_base = GameObject.Find("Gear_Base");
        
		breakpad.transform.localScale = new Vector3(7.5f, 7.5f, 7f);    
		gas.transform.localScale = new Vector3(4f, 4f, 4f);  
      // Each pedal keeps its depth and vertical screen position but gets a fixed offset from the
      // right edge. It is projected to screen space, its x is replaced, and it is projected back
      // into the world.
      Vector3 screenPoint = hcamera.WorldToScreenPoint(gas.transform.position);
      screenPoint.x = (Screen.width - Utils.getX(70));

      Vector3 worldPoint = hcamera.ScreenToWorldPoint(screenPoint);
      gas.transform.position = worldPoint;

       screenPoint = hcamera.WorldToScreenPoint(breakpad.transform.position);
      screenPoint.x = (Screen.width - Utils.getX(180));

      worldPoint = hcamera.ScreenToWorldPoint(screenPoint);
      breakpad.transform.position = worldPoint;


      screenPoint = hcamera.WorldToScreenPoint(GameObject.Find("gear").transform.position);
      screenPoint.x = (Screen.width - Utils.getX(80));

      worldPoint = hcamera.ScreenToWorldPoint(screenPoint);
      GameObject.Find("gear").transform.position = worldPoint;


    divider = 270f/PlayerPrefs.GetInt("steer",15);
      // Four-wheel drive is read once here and is enabled only when the stored value is exactly 1.
      isFourWheelDrive = PlayerPrefs.GetInt("fourwheeldrive") == 1;

		sound_carIdle = (AudioClip)Resources.Load("Sounds/Car Idle", typeof(AudioClip));
      handleTexture = (Texture2D)Resources.Load("handle", typeof(Texture2D));
	   // Creates a new AudioSource on this object every time Start runs. The touch path in Update
	   // changes pitch only while this source is playing.
	   carIdle_audio = transform.gameObject.AddComponent<AudioSource>();
        
		carIdle_audio.clip = sound_carIdle;
		carIdle_audio.playOnAwake = false;
        carIdle_audio.rolloffMode = AudioRolloffMode.Linear;

        carIdle_audio.volume = 0.6f;
		
		carIdle_audio.loop = true;
		float delay=2f;
		// The idle loop begins two seconds after Start.
		carIdle_audio.PlayDelayed(delay);
	}

 /// <summary>
 /// Only flips the two sound flags; it starts no audio itself.
 /// </summary>
 public void SoundPlayOneTime(){
	   
	        	soundPlay=false;
	        	soundStopFlag=true;
	}
	   
	 /// <summary>
	 /// Stops the idle loop and resets the flags to the opposite of SoundPlayOneTime.
	 /// </summary>
	 public void SoundStop(){
	        carIdle_audio.Stop();
	        soundStopFlag=false;
	        soundPlay=true;
	   }
	public void isGameStarted(bool started){
		
     isGameStart=started;
	}

	   

	  /// <summary>
	  /// Plays the lever's up animation without changing isForwardGear.
	  /// </summary>
	  public void Default(){
	gear.animation.Play("GearUpAnimation");
	}
	void Update()  
	{
		
    if(Arrow)               
	Debug.Log("Arrow q ni chl rha");

    Debug.Log("Object name"+transform.name);

    Debug.Log("in outer cond");
		 if (!isPaused && !isGameOver && isGameStart)  
        {
             Debug.Log("in if cond");
			// The default ray comes from the mouse, and the first touch replaces it when one
			// exists. Both branches below then cast their own rays.
			ray = hcamera.ScreenPointToRay (Input.mousePosition);  

			if(Input.touchCount > 0){
				ray = hcamera.ScreenPointToRay (Input.GetTouch(0).position);  
			}  

			// Resetting here each frame limits the braking center of mass to the frames where
			// braking is applied.
			rigidbody.centerOfMass = Center_of_Mass;
			// Pedals go back to their rest tilt every frame; the pressed tilt is reapplied further
			// down while their flag is set.
			gas.transform.localRotation = Quaternion.Euler(90f, 180f, 0f);
			breakpad.transform.localRotation = Quaternion.Euler(90f, 180f, 0f);
			
		
			power = 0f;
			brake = 0f;
			// This local shadows the public field i and serves as the index for both touch loops.
			int i = 0;
			int touchCount = Input.touchCount;
                        Touch touch;

                    // On Android and iPhone, a frame with no touches releases both pedals, so the
                    // car coasts as soon as every finger lifts.
                    if (touchCount == 0) {

                            if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer) {
                                power = 0f;
                                brake = 0f;
                                apply_brakes=false;
                                apply_gas=false;
                            }
                        }

                        touchDown=false; 

				if (platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor) {


				ray = hcamera.ScreenPointToRay (Input.mousePosition);

				if (Physics.Raycast(ray, out hit)) {
                                // Holding the button over Gas reasserts gas every frame. Holding
                                // it over the horn replays the horn every frame.
                                if (Input.GetMouseButton(0) ) {
                                    if(hit.collider.gameObject == hornButton && EngineStart){
                                        audio.PlayOneShot(hornSound);
                                    }
                                                                             
                                     if (hit.collider.gameObject.name == "Gas") {
                                             apply_gas=true;
                                             apply_brakes=false; 
                                             touchDown = true;
                                     }
                             
                                }
                                // Brake and gear respond only on the press frame, so one click
                                // flips the gear exactly once.
                                if (Input.GetMouseButtonDown(0)) {
                                        if (hit.collider.gameObject.name == "Break") {
                                            apply_brakes=true;
                                            apply_gas = false;
                                        }
                                        if (hit.collider.gameObject.name == "Gearlevel") {
                                            if (isForwardGear) {
                                                hit.collider.gameObject.animation.Play("GearDownAnimation");
                                            }
                                            else {
                                                hit.collider.gameObject.animation.Play("GearUpAnimation");
                                            }
                                            isForwardGear = !isForwardGear;
                                        }
						}

                                // Releasing over either pedal clears both flags; releasing
                                // anywhere else leaves them latched.
                                if(Input.GetMouseButtonUp(0) &&  Physics.Raycast(ray, out hit)){
										if (hit.collider.gameObject.name == "Gas" || hit.collider.gameObject.name == "Break"){
											power = 0f;
											brake = 0f;
											apply_brakes=false;
				                            apply_gas=false;		
										}
								}

					if(Input.GetMouseButtonDown(0)) {
						
							
							// The lift cycles through three presses. "up" sets liftDown, the next
							// down plays "Down" and sets defaultanimation, and the following down
							// plays "normal" and re-arms "up".
							if(hit.collider.gameObject.name == "up" && liftUp && !defaultanimation){
								if(!animation.isPlaying)
								{
									transform.animation.Play("up");
									liftUp=false;
									liftDown=true;
								}
                              }
							  if(hit.collider.gameObject.name == "down" && liftDown){
									if(defaultanimation)
									{
										transform.animation.Play("normal");
										liftDown=false;
										liftUp=true;
										defaultanimation=false;
									}
									
									if(!animation.isPlaying && !defaultanimation)
									{
										transform.animation.Play("Down");
										liftUp=true;
										defaultanimation=true;
										
									}
							  }
							  if(hit.collider.gameObject.name=="cambutton")
							  {
							  
							  if(!rotatecam)
							  {
							  internalcamera.enabled=false;
							  rotatecam =true;
							  }
							  else
							  {
							  internalcamera.enabled=true;
							  rotatecam=false;
							  }
							  
							  }
							  
							  }
                        }



                        // Idle pitch rises by 0.01 per frame up to about 1.41 while gas is held,
                        // and falls by 0.02 per frame toward 1 otherwise. From 1.4 it takes about
                        // 20 released frames to reach 1.
                        if (touchDown) {
                            if (carIdle_audio.pitch <= 1.4f) {
                                carIdle_audio.pitch += 0.010f;
                            }
                        }
                        else if (!touchDown) {
                            if (carIdle_audio.pitch > 1) {
                                carIdle_audio.pitch -= 0.020f;   
                            }
                            else if(carIdle_audio.pitch < 0){
                                carIdle_audio.pitch = 0;
                            }
                        }

		}
				
			else 
			{

				// Every touch is raycast. On its Began frame a touch acts like a mouse press, and
				// an Ended touch over either pedal releases both.
				for ( ;i < touchCount && !isGameOver; i++) {  
					touch = Input.GetTouch(i);
					
					ray = hcamera.ScreenPointToRay (touch.position); 

					 if (Physics.Raycast(ray, out hit)) {

						if(touch.phase == TouchPhase.Began){
                                 
                                if(hit.collider.gameObject == hornButton && EngineStart){
                                    audio.PlayOneShot(hornSound);
                                }

								if (hit.collider.gameObject.name == "Gas")  {
									
									apply_gas=true;
									apply_brakes=false;
                                    touchDown = true;
								
								}
								if (hit.collider.gameObject.name == "Break")  {
									apply_brakes=true;
									apply_gas = false;
								
								}
								if (hit.collider.gameObject.name == "Gearlevel") {
									if (isForwardGear) {
										hit.collider.gameObject.animation.Play("GearDownAnimation");
									}
									else {
										hit.collider.gameObject.animation.Play("GearUpAnimation");
									}
									isForwardGear = !isForwardGear;
								}
								
								// Unlike the mouse path, "up" here does not wait for a running
								// animation to finish.
								if(hit.collider.gameObject.name == "up" && liftUp){
								
							if(liftUp && !defaultanimation)
							{
							transform.animation.Play("up");

							liftUp=false;
							liftDown=true;
							}
							
                                }
							
								if(hit.collider.gameObject.name == "down"){
								if(liftDown)
								{ 
								    if(defaultanimation)
                                    {
                                        transform.animation.Play("normal");
                                        liftDown=false;
                                        liftUp=true;
                                        defaultanimation=false;
									}
									
									if(!animation.isPlaying && !defaultanimation)
									{
										transform.animation.Play("Down");
										liftUp=true;
										defaultanimation=true;
										
									}
								
								}
								
								}
								
								if(hit.collider.gameObject.name=="cambutton")
							  {
							  
							  if(!rotatecam)
							  {
							 internalcamera.enabled=false;
							  rotatecam =true;
							  }
							  else
							  {
							 internalcamera.enabled=true;
							  rotatecam=false;
							  }
							  
							  }
								
						}
					
						if (touch.phase == TouchPhase.Ended) {
							if (hit.collider.gameObject.name == "Gas" || hit.collider.gameObject.name == "Break"){
								
								power = 0f;
								brake = 0f;
								apply_brakes=false;
								apply_gas=false;		
							}
						
						} 
					}
				}

				// touchDown is recomputed as true when any current touch, in any phase, rays onto
				// Gas, so a finger resting on the pedal keeps the gas applied.
				touchDown =false;
				i=0;
				for (; i < touchCount && !isGameOver; i++) {  
					touch = Input.GetTouch(i);					
					ray = hcamera.ScreenPointToRay (touch.position);
					if (Physics.Raycast(ray, out hit)) {
						if (hit.collider.gameObject.name == "Gas"){
							touchDown =true;
							break;
						}
						
						}
				}


                        // Gas is reasserted only while the idle sound plays and pitch is at most
                        // 1.4; above that, apply_gas keeps its earlier value.
                        if (carIdle_audio.isPlaying && touchDown) {
                              if(carIdle_audio.pitch <= 1.4f) {
                                  carIdle_audio.pitch += 0.010f;
                                   apply_gas = true;
                                  apply_brakes = false;
                              }
                        }
                        else if (carIdle_audio.isPlaying &&  !touchDown && carIdle_audio.pitch >= 1) {
                                carIdle_audio.pitch -= 0.020f;
                                power = 0f;
                                brake = 0f;
                                apply_gas=false;
                        }
            }


    
                        // Gas is checked before brakes. The pressed pedal tilts to 65 degrees, and
                        // the gear chooses the sign of power.
                        if (apply_gas) {
						gas.transform.localRotation = Quaternion.Euler(65f, 180f, 0f);


                            if (isForwardGear){

                                power = 0.6f;                    
                            }
                            else {

								power = -0.6f; 
							}
						
						}
						
                        else if (apply_brakes) {

								breakpad.transform.localRotation = Quaternion.Euler(65f, 180f, 0f);

								// Braking shifts the center of mass and uses 7% of the mass as
								// torque, so a mass of 1500 gives 105.
								rigidbody.centerOfMass = Center_of_Mass_Break;
								brake = rigidbody.mass * 0.07f; 

                        }                

			
			
			// With enginePower 500, this gives 300 in forward gear or -300 in reverse.
			power = power * enginePower * 1f;  
                  
			// apply power to wheels  
			GetCollider(0).steerAngle = steer;      
			GetCollider(1).steerAngle = steer;      

            // Any brake torque brakes all four wheels and removes rear drive. Without brake, all
            // brakes are released and drive is applied.
            if (brake > 0f) {
				GetCollider(0).brakeTorque = brake;      
                GetCollider(1).brakeTorque = brake;      
                GetCollider(2).brakeTorque = brake;      
                GetCollider(3).brakeTorque = brake;      
                GetCollider(2).motorTorque = 0f;
                GetCollider(3).motorTorque = 0f;    

 			}
            else {
				GetCollider(0).brakeTorque = 0f;      
                GetCollider(1).brakeTorque = 0f;      
                GetCollider(2).brakeTorque = 0f;         
                GetCollider(3).brakeTorque = 0f;      
                // Wheels 2 and 3 always drive; wheels 0 and 1 also drive when isFourWheelDrive is
                // set.
                GetCollider(2).motorTorque = power; 
                GetCollider(3).motorTorque = power;     
                if(isFourWheelDrive){
                  GetCollider(0).motorTorque = power;
                  GetCollider(1).motorTorque = power;  
                }         
            }  
            
            // A stored steering value of 0 mirrors the collider angle. Any other value shows
            // device tilt only, so acceleration x of 0.5 shows 10 degrees.
            if(PlayerPrefs.GetInt("steering") == 0){
		        frdisks[0].localRotation = Quaternion.Euler( 0f, GetCollider(0).steerAngle, 0f );  
			    frdisks[1].localRotation = Quaternion.Euler( 0f, GetCollider(1).steerAngle, 0f );    
            }
            else{
                frdisks[0].localRotation = Quaternion.Euler( 0f, Input.acceleration.x*20, 0f );  
			    frdisks[1].localRotation = Quaternion.Euler( 0f, Input.acceleration.x*20, 0f );    
            }
			


			 
				// rpm times 6 gives degrees per second, so 100 rpm over a 0.02 s frame turns the
				// tyre 12 degrees.
				tyre[0].Rotate ((GetCollider(0).rpm * 6 ) * Time.deltaTime, 0, 0);
				tyre[1].Rotate ((GetCollider(1).rpm * 6 ) * Time.deltaTime, 0, 0);
				tyre[2].Rotate ((GetCollider(2).rpm * 6 ) * Time.deltaTime, 0, 0);
				tyre[3].Rotate ((GetCollider(3).rpm * 6 ) * Time.deltaTime, 0, 0);
                // Trailer tyres have no colliders of their own and all copy collider 3's rpm.
                if(IsTrailerActive)
                {
                    tyre[4].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                    tyre[5].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                    tyre[6].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                    tyre[7].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                    tyre[8].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                    tyre[9].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                    tyre[10].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                    tyre[11].Rotate((GetCollider(3).rpm * 6) * Time.deltaTime, 0, 0);
                }
			
			// Turns collision checks back on once half a second has passed since timeToCollide.
			if (Time.timeSinceLevelLoad - timeToCollide > 0.5f && !isCollisionEnable) {
				isCollisionEnable = true;
			}

		}
       
	}




    public void stopAllSounds(){

        carIdle_audio.Stop();
    }



    /// <summary>
    /// Fetches the WheelCollider from wheels[n] on each call; an index outside wheels throws.
    /// </summary>
    WheelCollider GetCollider(int n) {  
		return wheels[n].gameObject.GetComponent<WheelCollider>();  
	} 
    

	/// <summary>
	/// Holds the car with brake torque of 0.9 times mass and no rear drive, whether pausing or
	/// resuming. Update's next active frame replaces these torques.
	/// </summary>
	public void Pause(bool val){
     isPaused = val;
	power = 0f;
	brake = 0f;
    apply_brakes=false;
    apply_gas=false;		 
     GetCollider(0).brakeTorque = rigidbody.mass * 0.9f;
     GetCollider(1).brakeTorque = rigidbody.mass * 0.9f;
     GetCollider(2).brakeTorque = rigidbody.mass * 0.9f;
     GetCollider(3).brakeTorque = rigidbody.mass * 0.9f;   
		GetCollider(2).motorTorque = 0f;
		GetCollider(3).motorTorque = 0f;    
	
	}
	
	private void SetGameOverWithCrash (bool val){
	    isGameOver = val;
    }
    string previousCollider = string.Empty;
    bool isCollisionEnable = true;
    /// <summary>
    /// Makes sure the crash message and sound fire only once.
    /// </summary>
    bool iscollided = false;
    private void OnCollisionEnter(Collision collision) {

            // A collision with a Terrain-tagged collider, or any collision while checks are off,
            // only restamps timeToCollide.
            if (isCollisionEnable && collision.collider.tag != "Terrain") {
                
                for (int i=0; i<collision.contacts.Length; i++) {
                    ContactPoint contact = collision.contacts[i];
                
                // A crash counts when either side of a contact is tagged Collider. An object
                // tagged GamePlay must exist to receive SetGameOverWithCrash with 1.
                if (contact.thisCollider.tag == "Collider" || contact.otherCollider.tag == "Collider") {
				
                    if (!iscollided) {
                    GameObject gamePlay = GameObject.FindGameObjectWithTag ("GamePlay");
                            gamePlay.SendMessage ("SetGameOverWithCrash", 1);
                            audio.PlayOneShot(crashsound);
                    iscollided = true;
                    break;
                        }
                    }

                }
                 

            } else {
			timeToCollide = Time.timeSinceLevelLoad;
		}


    }
	
	
	 private void OnCollisionStay(Collision collision) {
	
    }

    /// <summary>
    /// This helper and the two after it look only at the first touch, and each returns false when
    /// there are no touches.
    /// </summary>
    private bool isTouchDown(){

		if(Input.touchCount>0){
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				return true;
			}
		}
		return false;		
	}

	private bool isTouchMoved(){
		
		if(Input.touchCount>0){
			
			if (Input.GetTouch(0).phase == TouchPhase.Moved) {
				return true;
			} 
		}
		return false;
		
	}

	private bool isTouchEnded(){
		
		if(Input.touchCount > 0){
			if (Input.GetTouch(0).phase == TouchPhase.Ended) {
				return true;
			}
		}
		
		return false;		
	}


}
