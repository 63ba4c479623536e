using UnityEngine;

public class goToStartScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Here back returns to the start scene instead of quitting.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("LiebesTesterStart");
		}
	}
}
