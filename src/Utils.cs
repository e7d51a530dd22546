/*
 * Scales positions given for an 800 by 480 layout to the current screen; getX(400) on a 1600 pixel
 * wide screen gives 800. percX and percY compute the same values as getX and getY.
 */
using UnityEngine;

public class Utils{

	public Utils ()
	{
	}
	
	public static float getX (float valX)
	{
		float perc = (valX / 800) * 100f;
		return (perc / 100) * Screen.width;
	}
	
	public static float getY (float valY)
	{
		float perc = (valY / 480) * 100f;
		return (perc / 100) * Screen.height;
	}
	
	
	public  bool isBackKeyPressed(){
		
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	public static float percX (float valX)
	{
		float perc = (valX / 800) * 100f;
		return (perc / 100) * Screen.width;
	}
	
	public static float percY (float valY)
	{
		float perc = (valY / 480) * 100f;
		return (perc / 100) * Screen.height;
	}
}
