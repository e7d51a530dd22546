/*
 * Handles the level-selection buttons. Each handler stores its level number in the static levelnum
 * and loads the scene whose build index equals that number. Level 1 always loads. Levels 2 to 10
 * load only while the single shared levelbtnlocks object is inactive.
 */
using UnityEngine;

public class LevelSelectionScript : MonoBehaviour { 
	/// <summary>
	/// Static so the chosen level stays readable after the scene change.
	/// </summary>
	public static int levelnum=0;
	public GameObject[] levelbtns;
	public GameObject levelbtnlocks;
	
	
	// Use this for initialization 
	void Start () {
	
	}
	
	// Update is called once per frame 
	void Update () {
	
	}
	
	public void level1()
	{
		Debug.Log("Level 1 Selected");
		levelnum = 1;
		// No lock check here, so level 1 can always be started.
		Application.LoadLevel(1);
	}
	
	public void level2()
	{
		Debug.Log("Level 2 Selected");
		
		// The same lock object guards levels 2 to 10, so they are all locked or all unlocked
		// together; while it is active, the press only logs.
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 2 unlocked");
			levelnum = 2;
			Application.LoadLevel(2);
		}
	}
	
	public void level3()
	{
		Debug.Log("Level 3 Selected");
	
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 3 unlocked");
			levelnum = 3;
			Application.LoadLevel(3);
		}

	}
	
	public void level4()
	{
		Debug.Log("Level 4 Selected");
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 4 unlocked");
			levelnum = 4;
			Application.LoadLevel(4);
		}
	}
	
	public void level5()
	{
		Debug.Log("Level 5 Selected");
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 5 unlocked");
			levelnum = 5;
			Application.LoadLevel(5);
		}

	}
	
	public void level6()
	{
		Debug.Log("Level 6 Selected");
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 6 unlocked");
			levelnum = 6;
			Application.LoadLevel(6);
		}
	}
	
	public void level7()
	{
		Debug.Log("Level 7 Selected");
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 7 unlocked");
			levelnum = 7;
			Application.LoadLevel(7);
		}

	}
	
	public void level8()
	{
		Debug.Log("Level 8 Selected");
		
		
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log ("level 8 unlocked");
			levelnum = 8;
			Application.LoadLevel (8);
		}
		
	}
	
	public void level9(){
		Debug.Log("Level 9 Selected");
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 9 unlocked");
			levelnum = 9;
			Application.LoadLevel(9);
		}

	}
	
	public void level10(){
		Debug.Log("Level 10 Selected");
		
		if (levelbtnlocks.activeSelf == false) 
		{
			Debug.Log("level 10 unlocked");
			levelnum = 10;
			Application.LoadLevel(10);
		}
		
	}
}
