/*
 * Connects a model to the scene object named View. Start must run before any handler. The start
 * handler acts only on accepted names: it disables both input colliders, shows the fingerprint
 * view, sets the names and computes the score. result later passes that score and its text to the
 * view.
 */
using UnityEngine;

public class controller : MonoBehaviour {
	model m;
	view view;
	// Use this for initialization
	void Start () {
		view = GameObject.Find ("View").GetComponent<view>();
		m = new model();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void veryfyStartButtonEvent(string label1, string label2){
		if(m.checkInputFromUsers(label1,label2)){
			this.view.disableBoyInputCollider();
			this.view.disableGirlInputCollider();
			this.view.showFingerprintView();
			this.view.setUserNames(label1,label2);
			m.calaculateResult(label1,label2);
		}
	}
	
	public void result ()
	{
			this.view.showResult(m.getResult(),m.resultText());
	}

	public void acceptBoyFingerPrint(){
		this.view.startBoyFingerPrint();
	}

	public void acceptGirlFingerprint(){
		this.view.startGirlFingerprint();
	}
}
