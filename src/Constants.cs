/*
 * Holds global flags: a rate-us counter reset in Start, and the pause flag.
 */
using UnityEngine;

public class Constants : MonoBehaviour
{
	public static int rateuscounter;

	public static bool gamePause = false;

	private void Start()
	{
		Constants.rateuscounter = 0;
	}

	private void Update()
	{
	}
}
