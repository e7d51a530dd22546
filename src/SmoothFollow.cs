/*
 * The follow camera: each frame after the scripts' updates it moves smoothly to distance behind
 * and height above its target, and looks at it.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour {

	public float distance = 10f;
	public float height = 5f;
	Transform target;

	public void SetTarget(Transform newTarget)
	{
		target = newTarget;
	}

	void LateUpdate () {
		if (target == null)
			return;
		Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wanted, Time.deltaTime * 3f);
		transform.LookAt(target);
	}
}
