/*
 * Each public method is a button handler that forwards straight to one static AdInitializer call,
 * covering the more-apps, rate-us, Facebook, Twitter and Google Plus buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuButtons : MonoBehaviour
{

	public void MoreAppsButtonClick ()
	{

		AdInitializer.MoreAppsButtonPress();
		
	}

	public void RateUsButtonClick ()
	{
		
		AdInitializer.RateUsButtonPress();

	}

	public void MoreAppsCBButtonClick ()
	{
		
		AdInitializer.ShowCBMoreApps();
		
	}

	public void FBButtonClick ()
	{
		
		AdInitializer.FBButtonClick ();
		
	}
	
	public void TwitterButtonClick ()
	{
		
		AdInitializer.TwitterButtonClick ();
		
		
	}
	
	public void GPlusButtonClick ()
	{

		AdInitializer.GPlusButtonClick();
		
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
