using UnityEngine;

public class holdButtonGirl : MonoBehaviour {
	bool enter = false;
	bool firstTime = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Same single-press guard as the boy's pad: the collider is turned off after the first press,
	/// and setFirstTime leaves it off.
	/// </summary>
	void OnPress(){
		this.enter = true;
		if(enter && firstTime == true){
			firstTime = false;
			GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("Controller").GetComponent<controller>().acceptGirlFingerprint();
		}
	}

	public void setFirstTime(bool val){
		this.firstTime = val;
	}
}
