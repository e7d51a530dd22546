using UnityEngine;
using System.Collections;

public class PoliceLightsblinking : MonoBehaviour
{
	public float offDurationMin;
	public float offDurationMax;
	public float onDurationMin;
	public float onDurationMax;
	
	
	public float delayDuration=0.5f;	//0.5 sec delay duration between blue and red lights,,,,Use to jump to next blue light
	
	
	public GameObject blue;
	public GameObject red;
	
	
	// Use this for initialization
	void Start()
	{
		StartCoroutine(lights());
	}

	
	IEnumerator lights()
	{
		while (true)
		{
			blue.gameObject.SetActive(false);
			red.gameObject.SetActive(true);
			
			yield return new WaitForSeconds(delayDuration);
			
		
			blue.gameObject.SetActive(true);
			red.gameObject.SetActive(false);
		
			
				
			yield return new WaitForSeconds(delayDuration);
		}
	}

	// Update is called once per frame
	void Update()
	{

	}
}
