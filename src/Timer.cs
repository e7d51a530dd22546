/*
 * Counts a level's time down from minutes and seconds, shows it as MM:SS on a UI text, and tells
 * GameCompleteScript when it runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	public float sec=59f;
	public int min =7;
	
	public GameObject text;
	GameCompleteScript gamecompscript;
	
	void Start () {
		
		// Levels 4 and 8, read from the LevelNo preference the level menu saves, start at 9:59;
		// all others start at 7:59.
		if(PlayerPrefs.GetInt("LevelNo")==4 || PlayerPrefs.GetInt("LevelNo")==8){
			
			sec=59f;
			min=9;
		}else{
			
			sec=59f;
			min =7;		
		}
		
		gamecompscript=(GameCompleteScript)GameObject.Find("GameCompCond").GetComponent("GameCompleteScript");
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Once min is 0 and sec has dropped below 1 the time is up: TimeUp is called and the Timer
		// turns itself off, so it comes once.
		if(min==0 && (int)sec==0)
		{
			Debug.Log("up");
			gamecompscript.TimeUp();
			enabled = false;
		}
		
		
		if(sec>0)
		{
			
			sec=sec-Time.deltaTime;
			
		}
		// When the whole seconds reach 0 a minute is borrowed: min 7, sec 0.4 becomes min 6, sec
		// 59.
		if((int)sec==0 && min >0)
		{
			
			min--;
			sec=59f;
		}
		if(min>0)
	  {
			if(sec<10)
				{
				text.GetComponent<Text>().text="0"+min+":0"+(int)sec+"";
				}
		else
		 {
		text.GetComponent<Text>().text="0"+min+":"+(int)sec+"";
			}
		} 
		else if(min==0)
			
		{
			if(sec<10)
			{
				text.GetComponent<Text>().text="00:0"+(int)sec+"";
				
			}else
			{
				
				text.GetComponent<Text>().text="00:"+(int)sec+"";
			}
			
		}
	}
}
