/*
 * Two seconds after start, shows or hides the banner ad according to ShowBannerInThisScene; on
 * Escape it loads BackSceneName, MainMenu by default, and then requests a random interstitial ad.
 */
using UnityEngine;

public class SelectionScreenBackHandler : MonoBehaviour
{

	public bool ShowBannerInThisScene;
	public string BackSceneName = "MainMenu";

	void Start ()
	{

		Invoke ("ShowingBannerStatus", 2f);
		
	}
	
	void ShowingBannerStatus() {
		
		if(ShowBannerInThisScene){
			
			AdInitializer.ShowBannerView();
		} 
		
		else{
			
			AdInitializer.HideBannerView ();
		}
		
	}
	
	
	
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			Debug.Log("selectionscene Back1 ");
			Application.LoadLevel (BackSceneName);
			AdInitializer.ShowRandomIntertetial();
			
			Debug.Log("selectionscene Back 2");
		}
	}

}
