using UnityEngine;

public class PELSALIAInGameLoading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevel (PlayerPrefs.GetString("PELSALIASceneToLoadName"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
