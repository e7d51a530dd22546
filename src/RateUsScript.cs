using UnityEngine;

public class RateUsScript : MonoBehaviour {
	
	public GameObject rateusdialoge;
	public static string PACKAGE_NAME;
	
	// Use this for initialization
	void Start () {
		PACKAGE_NAME="com.was.rescue.car.transporter";
	}      
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void rateUsLink(){
		// PACKAGE_NAME is set in Start; before any Start runs it is null, and the concatenation
		// treats null as empty.
		string link = "https://play.google.com/store/apps/details?id="+PACKAGE_NAME+"&hl=en";
		Application.OpenURL (link);
	}
	
	public void ILikeIt(){
		rateusdialoge.SetActive(false);
		rateUsLink();
		Application.LoadLevel(0);
		Debug.Log("i like it ");
	}
	
	public void Dismise(){
		rateusdialoge.SetActive(false);
		Application.LoadLevel(0);
		Debug.Log("Dismmise");
	}	
}
