using UnityEngine;

public class moveButtons : MonoBehaviour {
	public GameObject posClassic, posFingerPrint;
	public GameObject[] buttons;
	// Use this for initialization
	void Start () {
		// buttons needs at least two entries. Each slides to its target over four seconds.
		iTween.MoveTo(buttons[0], posClassic.transform.position,4f);
		iTween.MoveTo(buttons[1], posFingerPrint.transform.position,4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
