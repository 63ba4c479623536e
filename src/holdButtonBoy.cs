using UnityEngine;

public class holdButtonBoy : MonoBehaviour {
	bool enter = false;
	bool firstTime = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Acts only on the first press and disables the collider so no further presses arrive.
	/// setFirstTime does not re-enable it.
	/// </summary>
	void OnPress(){
		this.enter = true;
		if(enter && firstTime == true){
			firstTime = false;
			GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("Controller").GetComponent<controller>().acceptBoyFingerPrint();
		}
	}

	public void setFirstTime(bool val){
		firstTime = val;
	}
}
