using UnityEngine;

public class AdsTestSceneHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void BackButtonPressed(){
		PELSALIAApplication.LoadLevel ("MainMenu");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
