/*
 * Sets the speed of every child's hoMove from the "Slider" value in four fixed steps. When the
 * slider reaches zero, it slows the cars stepwise and stops them after a timed countdown.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TrainSpeedController : MonoBehaviour {

	float speed;
	bool firstTime;

	float startpoint;
	float endpoint;

	int count;
	int decrease;

	// Use this for initialization
	void Start () {
		// decrease drops by one per frame from 200 and stays at -1.
		decrease = 200;
		firstTime = false;
		for(int i=0;i<gameObject.transform.childCount;++i){
			gameObject.transform.GetChild(i).GetComponent<hoMove>().ChangeSpeed(0);
		}

	}

	// Update is called once per frame
	void Update () {
	
		if (decrease >= 0) {
			decrease = decrease - 1;
		}

	}

	public void startTrain(){
		if (!firstTime) {
			firstTime = true;
			for (int i=0; i<gameObject.transform.childCount; ++i) {
				hoMove _hm = gameObject.transform.GetChild (i).GetComponent<hoMove> ();
				_hm.speed = speed;
				_hm.StartMove ();
			}
		}
	}

	/// <summary>
	/// Each run lowers count by one. While count is not zero it waits 0.5 seconds and starts itself
	/// again; at zero it sets every child's speed to 0 and stops all coroutines. With 10 children
	/// count starts at 40, so the stop comes after 39 waits, about 19.5 seconds.
	/// </summary>
	IEnumerator speeddown()
	{


		Debug.Log ("in speed down funct");
		count = count - 1;
		if (count == 0) {
			Debug.Log("stop coroutine");
			for(int i=0;i<gameObject.transform.childCount;++i){
				
				gameObject.transform.GetChild(i).GetComponent<hoMove>().ChangeSpeed(0);
				
			}
			StopAllCoroutines();
			
		} else {
			yield return new WaitForSeconds(0.5f);
			StartCoroutine("speeddown");
		}

	
	}
	
	public void SpeedChange(){
		speed = GameObject.Find ("Slider").GetComponent<Slider> ().value;

		// Above zero the slider maps to speed 2 up to 0.2, 4 up to 0.5, 6 up to 0.8, and 8 above
		// that up to 1.
		if (speed ==0) {			
			
			count=gameObject.transform.childCount+30;
			StartCoroutine("speeddown");
		
			// Children 0 to 9 are all set on every pass, so each pass overwrites the one before.
			// With 10 children they go 10, 9 and so on, ending at 1 until the countdown stops
			// them.
			for(int i=0;i<gameObject.transform.childCount;++i){
				
				gameObject.transform.GetChild(0).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(1).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(2).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(3).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(4).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(5).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(6).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(7).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(8).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);
				gameObject.transform.GetChild(9).GetComponent<hoMove>().ChangeSpeed(gameObject.transform.childCount - i);	
			}
			
		} else if( speed <= 0.2) {
			StopCoroutine("speeddown");
			for (int i=0; i<gameObject.transform.childCount; ++i) {
				gameObject.transform.GetChild (i).GetComponent<hoMove> ().ChangeSpeed (2);
			}
		} else if(speed <= 0.5){
			StopCoroutine("speeddown");
			for (int i=0; i<gameObject.transform.childCount; ++i) {
				gameObject.transform.GetChild (i).GetComponent<hoMove> ().ChangeSpeed (4);
			}
		} else if(speed <= 0.8){
			StopCoroutine("speeddown");
			for (int i=0; i<gameObject.transform.childCount; ++i) {
				gameObject.transform.GetChild (i).GetComponent<hoMove> ().ChangeSpeed (6);
			}
		} else if(speed <= 1){
			StopCoroutine("speeddown");
			for (int i=0; i<gameObject.transform.childCount; ++i) {
				gameObject.transform.GetChild (i).GetComponent<hoMove> ().ChangeSpeed (8);
			}
		}
	}

	public void onclickstart()
	{
		// A positive speed cancels any slow-down countdown still running.
		if (speed > 0) {
			
			StopAllCoroutines();
		}
	}

	public void onclickend()
	{
		
	}
}
