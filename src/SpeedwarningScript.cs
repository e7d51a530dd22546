/*
 * When an object tagged engine enters this trigger while the "Slider" value is at least 0.2, shows
 * the warning dialog and pauses the game by setting timeScale to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedwarningScript : MonoBehaviour {


	
	public GameObject warningdialoge;
	private float speed;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider coll)
	{
		GameObject slider = GameObject.Find ("Slider");
		if (slider != null) {
			speed = slider.GetComponent<Slider> ().value;
		}
		
		if(coll.gameObject.tag=="engine" && speed >= 0.2)
		{
			
			warningdialoge.SetActive(true);
			Time.timeScale=0;

		}
	}
}
