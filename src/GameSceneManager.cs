/*
 * Activates the level object for GameController's current level. When all of that level's tasks
 * are done, it plays the completion sound, requests an ad and shows the completion panel.
 */
using UnityEngine;

public class GameSceneManager : MonoBehaviour
{
    public GameMission missions;

    public LevelOrganizer SelectedLevel;
    public GameObject LevelComplete;
    public GameObject RateUs;
    // Use this for initialization
    void Start ()
    {

		missions=FindObjectOfType<GameMission>();

        print(GameController.Instance.CurrentLevel);
        // Levels are numbered from 1, so level 1 is gameLevels[0].
        SelectedLevel = missions.gameLevels[GameController.Instance.CurrentLevel-1];
        SelectedLevel.gameObject.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    
    public void LevelCompletd()
    {
        if(SelectedLevel.taskcompNO == SelectedLevel.LevelTasks.Length)
        {
            if (SounController.Instance != null)
            {
                SounController.Instance.GetComponent<AudioSource>().enabled = true;
                SounController.Instance.LevelCompSound();
            }
            AdInitializer.ShowGameCompleteScreenAdd();
            LevelComplete.SetActive(true);
        }
		// The rate-us popup opens on levels 3 and 6 on every call, whether or not the tasks above
		// were finished.
		if (GameController.Instance.CurrentLevel == 3) {
			RateUs.SetActive(true);
		}
		if (GameController.Instance.CurrentLevel == 6) {
			RateUs.SetActive(true);
		}
    }
    public void RateYes(){
        AdInitializer.RateUsButtonPress();
    }
    public void RateNo(){ RateUs.SetActive(false); }

}
