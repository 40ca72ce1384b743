/*
 * Counts down the level time and shows the fail screen when it runs out. Awake finds
 * GameSceneManager so that it exists before Start reads LevelTime from the selected level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TimeSlider : MonoBehaviour {

	private float Timer ;
	public Image TimerBar;
	public GameObject LevelFail;
public InGameUIClicks inGameClicks;
	public GameSceneManager GCController;
	void Awake()
	{
		GCController = FindObjectOfType<GameSceneManager>();
	}
	// Use this for initialization
	void Start () {
		
		Timer = GCController.SelectedLevel.LevelTime;
		StartCoroutine("TimerMethod");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator TimerMethod()
	{
		// Each tick takes 1 from Timer and 0.01 from the bar, then waits 4 seconds; for example, a
		// LevelTime of 2.5 gives ticks at 2.5, 1.5 and 0.5, then fails about 12 seconds in.
		while (Timer > 0) 
		{
			Timer--;
			TimerBar.fillAmount -=0.01f;
			yield return new WaitForSeconds(4);
		}
		StopCoroutine("TimerMethod");
		AdInitializer.ShowGameFaillScreenAdd ();
		if (SounController.Instance != null) {
			SounController.Instance.GetComponent<AudioSource>().enabled = true;
			SounController.Instance.levelFailSound();
			}
		LevelFail.SetActive(true);
		// A time scale of 0 freezes scaled time, which pauses the game behind the fail panel.
		Time.timeScale=0;
	}
	
}
