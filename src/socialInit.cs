/*
 * Initializes the SPFacebook singleton when this object starts.
 */
using UnityEngine;

public class socialInit : MonoBehaviour {


	void Start () {
		SA_Singleton<SPFacebook>.instance.Init();
	}

}
