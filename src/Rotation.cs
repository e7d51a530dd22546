/*
 * The steering wheel. While stopsteer is true and the pointer is held on the wheel, sideways
 * pointer movement turns the wheel, and the steer of the Maincar and of the pedal vehicle (tagged
 * GamePlay) becomes the wheel's angle divided by each one's divider. On release all go back to 0.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {

	public static bool stopsteer;
	CarMoving mainCar;
	CarController pedal;
	bool held;
	float lastX;
	float angle;

	void Start () {
		mainCar = GameObject.FindGameObjectWithTag("Maincar").GetComponent<CarMoving>();
		pedal = GameObject.FindGameObjectWithTag("GamePlay").GetComponent<CarController>();
	}

	void Update () {
		if (!stopsteer)
			return;
		RaycastHit hit;
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.gameObject == gameObject)
		{
			held = true;
			lastX = Input.mousePosition.x;
		}
		if (held && Input.GetMouseButton(0))
		{
			angle = Mathf.Clamp(angle + Input.mousePosition.x - lastX, -450f, 450f);
			lastX = Input.mousePosition.x;
		}
		else if (held)
		{
			held = false;
			angle = 0;
		}
		else
			return;
		transform.localRotation = Quaternion.Euler(0, 0, -angle);
		mainCar.steer = angle / mainCar.divider;
		pedal.steer = angle / pedal.divider;
	}
}
