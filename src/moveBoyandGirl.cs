using UnityEngine;

public class moveBoyandGirl : MonoBehaviour {

	public GameObject posBoy;
	public GameObject posGirl;
	public GameObject boy;
	public GameObject girl;

	// Use this for initialization
	void Start () {
		// Each figure slides over four seconds to where its pos object stands.
		iTween.MoveTo(boy, posBoy.transform.position , 4f);
		iTween.MoveTo(girl, posGirl.transform.position , 4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
