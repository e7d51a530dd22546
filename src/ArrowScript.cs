/*
 * A guiding arrow: setTarget finds the object of that name, and each frame the arrow turns toward it.
 */
using UnityEngine;

public class ArrowScript : MonoBehaviour {

	GameObject target;

	public void setTarget(string name)
	{
		target = GameObject.Find(name);
	}

	void Update () {
		if (target)
			transform.LookAt(target.transform);
	}
}
