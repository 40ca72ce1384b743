using UnityEngine;

public class PELSALIAStartLoading : MonoBehaviour {


	public string SceneToLoad = "MainMenu";
	public float AnimationTime = 1.0f;
	// Use this for initialization
	void Start () {
		Invoke ("StartLoading", AnimationTime + 0.2f);
	}
	
	void StartLoading(){
		Application.LoadLevel (SceneToLoad);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
