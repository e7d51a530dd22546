/*
 * Tracks the crane's container deliveries for the level number stored in PlayerPrefs under
 * "LevelNo". A collision with a "hook" object attaches it to the crane and points the arrow at a
 * "park" target. A "park1" trigger or a collision with a "bogi" wagon then moves the carried child
 * there, counts it, and calls LevelComp once the level's count is reached. The hooked flag and
 * containerCount are static, so every instance shares them, and Start resets them. Each frame,
 * Update reads containerCount so that only the parking spot for the next delivery is shown.
 */
using UnityEngine;

public class CraneObjectives : MonoBehaviour
{
    public GameObject hook;
    /// <summary>
    /// Static, so all instances share it; while hooked is true, a second container can't be
    /// grabbed.
    /// </summary>
    static bool hooked = false, placed;
    public GameObject arrow;
    public ArrowScript arrw;
    public GameObject parkpoit1, parkpoit2, parkpoit3, parkpoit4, parkpoit5, parkpoit6;
    static int containerCount, containerCount3;
    public GameCompleteScript gamecompscript;
    public GameObject trainControl, cranecontrollerbox, hornbtn, accelerate, craneBreak, gearN, gearF, gearR;
    public GameObject warningdialoge;
    public GameObject controlShift,stopDialoge;
    public GameObject crane;
    public SmoothFollow smoothFollowScript;
    public SmoothFollowOld smoothFollowOldScript;

    public SoundManager sound1;
    /// <summary>
    /// Set only on levels 5 and 9 after two wagon loads; from then on, "bogi" collisions are
    /// ignored.
    /// </summary>
    bool loaded;

    // Use this for initialization
    void Start()
    {
        // Static values would otherwise carry over from the previous level, so they are reset
        // here.
        hooked = false;
        placed = false;
        containerCount = 0;
        sound1 = (SoundManager)GameObject.Find("Game play Sound").GetComponent("SoundManager");

    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("container count : " + containerCount);
        // Levels 3 and 6 each have three parking spots, shown one at a time: a count of 0 shows
        // the first, 1 the second and 2 the third. At a count of 3 no branch matches, so the last
        // setting stays.
        if (PlayerPrefs.GetInt("LevelNo") == 3)
        {
            if (containerCount == 0)
            {
                parkpoit1.SetActive(true);
                parkpoit2.SetActive(false);
                parkpoit3.SetActive(false);
            }
            else if (containerCount == 1)
            {
                parkpoit1.SetActive(false);
                parkpoit2.SetActive(true);
                parkpoit3.SetActive(false);
            }
            else if (containerCount == 2)
            {
                parkpoit1.SetActive(false);
                parkpoit2.SetActive(false);
                parkpoit3.SetActive(true);
            }
        }
        if (PlayerPrefs.GetInt("LevelNo") == 6)
        {
            if (containerCount == 0)
            {
                parkpoit4.SetActive(true);
                parkpoit5.SetActive(false);
                parkpoit6.SetActive(false);
            }
            else if (containerCount == 1)
            {
                parkpoit4.SetActive(false);
                parkpoit5.SetActive(true);
                parkpoit6.SetActive(false);
            }
            else if (containerCount == 2)
            {
                parkpoit4.SetActive(false);
                parkpoit5.SetActive(false);
                parkpoit6.SetActive(true);
            }
        }

    }

    void OnCollisionStay(Collision collision)
    {

    }

    void OnTriggerEnter(Collider collision)
    {
        Debug.Log("crane objective ontriggerenter : "+collision.gameObject.tag);
        // A drop counts only while a container is carried, so touching the spot empty-handed does
        // nothing.
        if (collision.gameObject.tag == "park1" && hooked == true)
        {
            if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 6 || PlayerPrefs.GetInt("LevelNo") == 9)
            {
               
                hooked = false;


                // Once the container is dropped, the arrow points back at the train.
                arrw.setTarget(GameObject.Find("Train").name);

                // Child 0 of the crane is the carried container; moving it under the spot releases
                // it from the crane.
                this.gameObject.transform.GetChild(0).transform.parent = collision.gameObject.transform;
                collision.gameObject.transform.GetChild(1).transform.tag = "bogiloaded";

                collision.gameObject.transform.GetChild(1).transform.localPosition = new Vector3(collision.gameObject.transform.GetChild(1).transform.localPosition.x, collision.gameObject.transform.GetChild(1).transform.localPosition.y, -0.43f);

                collision.gameObject.transform.GetChild(1).transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
                
                // Levels 3 and 6 finish after three drops and levels 5 and 9 after two. For
                // example, on level 5 the second drop raises the count to 2 and LevelComp runs.
                containerCount++;
                if (containerCount == 3)
                {
                    if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 6)
                    {
                       

                        gamecompscript.LevelComp();

                    }
                }
                if (containerCount == 2)
                {
                    if (PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 9)
                    {
                       

                        gamecompscript.LevelComp();

                    }
                }
            }
        }
    }
    void OnCollisionEnter(Collision collision)
    {
       
       Debug.Log("game object name : "+collision.gameObject.tag);
        Debug.Log("hooked : "+hooked);
        // The hooked object is snapped to a fixed offset under the crane, so it moves with the
        // crane.
        if (collision.gameObject.tag == "hook" && hooked == false)
        {
            Debug.Log("enter in hook cond");
            hooked = true;
            collision.gameObject.transform.parent = this.transform;
            collision.gameObject.transform.localPosition = new Vector3(-0.02f, -1.02f, -0.14f);
            collision.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 90, 0));
            arrow.SetActive(true);


            if (PlayerPrefs.GetInt("LevelNo") == 3 || PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 6 || PlayerPrefs.GetInt("LevelNo") == 9)
            {
               
                // The arrow points at whichever object is found with the "park" tag; Update keeps
                // only one parking spot active at a time.
                arrw.setTarget(GameObject.FindGameObjectWithTag("park").name);

            }

        }
            // Wagon loading applies on levels 2, 4, 5, 7, 8 and 9, while a container is carried,
            // to a wagon whose child 6 is not yet tagged "bogiloaded".
            if (collision.gameObject.tag == "bogi"  && loaded == false && hooked == true && collision.gameObject.transform.GetChild(6).tag != "bogiloaded")
            {
               Debug.Log("in cond");
                if (PlayerPrefs.GetInt("LevelNo") == 2 || PlayerPrefs.GetInt("LevelNo") == 4|| PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 7 || PlayerPrefs.GetInt("LevelNo") == 8 || PlayerPrefs.GetInt("LevelNo") == 9)
                {
                    hooked = false;
                   this.gameObject.transform.GetChild(0).transform.parent = collision.gameObject.transform;
                    // Child 6 of the wagon is moved to a fixed load offset and retagged
                    // "bogiloaded".
                    collision.gameObject.transform.GetChild(6).transform.localPosition = new Vector3(0, 1.349f, -0.05f);
                    collision.gameObject.transform.GetChild(6).transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                collision.gameObject.transform.GetChild(6).transform.tag = "bogiloaded";
                containerCount ++;
                if (containerCount == 3)
                {
                    if (PlayerPrefs.GetInt("LevelNo") == 2 || PlayerPrefs.GetInt("LevelNo") == 7)
                    {
                        

                        gamecompscript.LevelComp();

                    }
                }

                // On levels 4, 5, 8 and 9, the second load hands control back to the train. The
                // train controls and horn come back, the crane controls and gear buttons are
                // hidden, the camera switches to SmoothFollow, and the time scale is set to 0,
                // pausing the game.
                if (containerCount == 2)
                {
                    if (PlayerPrefs.GetInt("LevelNo") == 4 || PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 8 || PlayerPrefs.GetInt("LevelNo") == 9)
                    {

                        if(PlayerPrefs.GetInt("LevelNo") == 5 || PlayerPrefs.GetInt("LevelNo") == 9){
                            // Further wagon loads are blocked on levels 5 and 9.
                            loaded = true;
                        }
                        

                        hooked = false;
                        Debug.Log("pick 2 containers");

                        Rotation.stopsteer = false;
                        controlShift.SetActive(true);
                        // The crane is moved to a fixed position when control returns to the
                        // train.
                        crane.transform.position = new Vector3(-16.28f, 1.2f, -30f);
                      smoothFollowScript.enabled = true;                       smoothFollowOldScript.enabled = false;                       stopTrainScript.cross = false;
                        hornbtn.SetActive(true);
                        trainControl.SetActive(true);
                        cranecontrollerbox.SetActive(false);
                        accelerate.SetActive(false);
                        craneBreak.SetActive(false);
                        gearN.SetActive(false);
                        gearF.SetActive(false);
                        gearR.SetActive(false);
                        Time.timeScale = 0f;

                    }
                }
               
                // Levels 4 and 8 finish after four wagon loads; levels 2 and 7 finish after three.
                if (containerCount == 4)
                {
                    if (PlayerPrefs.GetInt("LevelNo") == 4 || PlayerPrefs.GetInt("LevelNo") == 8)
                    {
                       

                        gamecompscript.LevelComp();

                    }
                }
                    
                }
            }
            
            
           
        

        
    }

}
