/*
 * Spins the object around its local x axis at 10 × multiplier degrees per second.
 */
using UnityEngine;

public class RotationHelper : MonoBehaviour {

	public float multiplier = 1;
	void Update () {
		transform.Rotate(Vector3.right * (multiplier * 10) * Time.deltaTime);
	}
}
