using UnityEngine;

public class moveBoyandGirl : MonoBehaviour {

	public GameObject posBoy;
	public GameObject posGirl;
	public GameObject boy;
	public GameObject girl;

	// Use this for initialization
	void Start () {
		// The pos objects are the ones moved, each sliding over four seconds to where its figure
		// stands.
		iTween.MoveTo(posBoy, boy.transform.position , 4f);
		iTween.MoveTo(posGirl, girl.transform.position , 4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
