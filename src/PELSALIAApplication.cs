/*
 * Loads a scene by way of a loading scene, which reads the target name from PlayerPrefs.
 */
using UnityEngine;

public class PELSALIAApplication {





	public static int MainMenuDisplayCount = 0;
	public static void LoadLevel(string name){
		PlayerPrefs.SetString ("PELSALIASceneToLoadName",name);
		Application.LoadLevel("PELSALIAInGameLoading");
	}
}
