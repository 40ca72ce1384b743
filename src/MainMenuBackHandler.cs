/*
 * Two seconds after start, shows or hides the banner ad according to ShowBannerInThisScene; on
 * Escape it shows an interstitial ad and then quits.
 */
using UnityEngine;

public class MainMenuBackHandler : MonoBehaviour
{

	public bool ShowBannerInThisScene;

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
			
			Debug.Log("mainmenu Back");
			AdInitializer.ShowAdmobIntestetial();

			Application.Quit();

			Debug.Log("mainmenu Back 2");

		}
		
	}
}
