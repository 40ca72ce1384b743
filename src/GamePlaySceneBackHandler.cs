/*
 * Shows or hides the banner two seconds after the scene starts. On Escape it shows an interstitial
 * and loads BackSceneName.
 */
using UnityEngine;

public class GamePlaySceneBackHandler : MonoBehaviour {

    public bool ShowBannerInThisScene = false;

	public string BackSceneName = "LevelSelection";

	// Use this for initialization
	void Start () {

		Invoke ("ShowingBannerStatus", 2.0f);
	}

	void ShowingBannerStatus(){
		if (ShowBannerInThisScene) {
			AdInitializer.ShowBannerView ();
		} else {
			AdInitializer.HideBannerView ();
		}
	}

	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			Debug.Log("GamePlay Back");

			AdInitializer.ShowRandomIntertetial();
			// Restores normal time in case the pause menu left it at 0, since timeScale persists
			// across scene loads.
			Time.timeScale = 1;
			Application.LoadLevel(BackSceneName);
			Debug.Log("GamePlay Back 2");
		}
	}
}
