/*
 * Plays the game's sound effects through one AudioSource and stops background music on a second.
 * Other scripts find it on the "Game play Sound" object and call one method per event.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioSource source;
	
	public AudioSource source1;
	public AudioClip buttonClip;
	public AudioClip horn;
	public AudioClip gameoverclip;
	
	public AudioClip gamecompleteclip;
	public AudioClip collision;
	public AudioClip carbreak;
	public AudioClip trainSound;
	
	void Start () 
	{
	
	}
	
	 void Update () {
	}
	
	public void TrainSound(){
		source.PlayOneShot(trainSound);
	}
	public void hornSound(){
		Debug.Log("horn sound play");
		source.PlayOneShot(horn);
	}
	
	public void playClickSound()
	{
		source.PlayOneShot(buttonClip);
	}
	public void playGameOverClip()
	{
		source.PlayOneShot(gameoverclip);
	}
	public void playGameCompClip()
	{
		source.PlayOneShot(gamecompleteclip);
	}
	/// <summary>
	/// The clip is assigned to the source and played instead of fired as a one-shot, so
	/// StopCollisionSound can cut it off. The crane uses it as a running sound while a slider is
	/// held.
	/// </summary>
	public void playCollision()
	{
		Debug.Log("on play sound");
		source.clip=collision;
		source.Play();
	}
	public void stopbackgroundmusic()
	{
		
		source1.Stop();
	}
	public void StopCollisionSound()
	{
		Debug.Log("on stop sound");
		
	
		source.clip=collision;
		
		source.Stop();

	}
	public void playCarBreak(){
		source.PlayOneShot(carbreak);
	}
}
