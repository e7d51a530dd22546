// Stand-in for the iTween tween library: MoveTo moves an object's x (local when "islocal") to the
// given value over "time" seconds, then sends "oncomplete" to "oncompletetarget" (or the object).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float from, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.from = tween.X;
	}

	bool Local => args["islocal"] is bool local && local;

	float X
	{
		get => Local ? transform.localPosition.x : transform.position.x;
		set
		{
			Vector3 p = Local ? transform.localPosition : transform.position;
			p.x = value;
			if (Local) transform.localPosition = p;
			else transform.position = p;
		}
	}

	void Update()
	{
		float time = Convert.ToSingle(args["time"]);
		elapsed += Time.deltaTime;
		X = from + (Convert.ToSingle(args["x"]) - from) * Mathf.Clamp(elapsed / time, 0, 1);
		if (elapsed < time) return;
		Destroy(this);
		if (args["oncomplete"] is string method) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(method);
	}
}
