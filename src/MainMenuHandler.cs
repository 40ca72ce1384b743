using UnityEngine;

public class MainMenuHandler : MonoBehaviour
{
	

	// Use this for initialization
	void Start ()
	{

		
	}

	/// <summary>
	/// The scene name must match a scene included in the build.
	/// </summary>
	public void LoadAdsTestSceneWithLoadingScreen ()
	{
		
		PELSALIAApplication.LoadLevel ("AdsTestScene");

	}

	// Update is called once per frame
	void Update ()
	{
		
	}

}
