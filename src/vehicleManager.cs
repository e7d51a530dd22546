/*
 * Places the crane at a fixed start position on levels 2, 7, 3 and 6, read from the LevelNo
 * preference; other levels leave it where the scene put it.
 */
using UnityEngine;

public class vehicleManager : MonoBehaviour {

	public GameObject crane;
	public GameObject train;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("LevelNo") == 2 || PlayerPrefs.GetInt ("LevelNo") == 7) {
			crane.transform.position = new Vector3 (120.8f, 1.2f, -265.9f);
		} else if (PlayerPrefs.GetInt ("LevelNo") == 3 || PlayerPrefs.GetInt ("LevelNo") == 6) {
			Debug.Log ("level manager 3 or 6");
			crane.transform.position = new Vector3 (-16.28f, 1.2f, -30.0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
