/*
 * Logs the tag of whatever enters its trigger or touches its collider, once on entry and on every
 * physics step while a collision lasts.
 */
using UnityEngine;

public class containerWorking : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider coll)
	{

		Debug.Log ("in on trigger enter : "+coll.gameObject.tag);

		}

	void OnCollisionEnter(Collision collision)
	{
		Debug.Log ("game object name in container script : "+ collision.gameObject.tag);
	}

	void OnCollisionStay(Collision coll)
	{
		Debug.Log ("in on collision stay : "+coll.collider.tag);
	}
}
