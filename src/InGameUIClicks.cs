/*
 * Handles the in-level buttons: objective confirmation, pause, resume, replay, next level and
 * home. Each one plays a click sound when a SounController exists and sets Time.timeScale to match
 * the new state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class InGameUIClicks : MonoBehaviour {

    public GameObject LevelComplete;
    public GameObject LevelFail;
    public GameObject LevelPause;
    public GameObject taskPanel;
	public GameObject levelobjective;
	public GameObject[] OkPress;
	public GameObject Joystick;
	public GameObject Loading;

	public GameObject[] checks;
	public GameObject TaskStatus;
	public GameObject rateUsPop;
    public AudioSource CameraAudio;
    // Use this for initialization
    void Start ()
    {
		// Until the objective is confirmed, the joystick image and the OkPress objects stay
		// hidden, and LevelObjectiveOK turns them back on.
		levelobjective.SetActive (true);
		Joystick.GetComponent<Image> ().enabled = false;

		for (int i = 0; i < OkPress.Length; i++) {
			OkPress[i].SetActive (false);
		}
    }
	
	// Update is called once per frame
	void Update () {
	
	}


    public void TaskPanelActive()
    {
        taskPanel.SetActive(true);
    }
    public void TaskPanelInActive()
    {
        taskPanel.SetActive(false);
    }
    public void PauseUI()
    {
        if (SounController.Instance != null)
        {
            SounController.Instance.ButtonClickSound();
        }

        CameraAudio.enabled = false;
        AdInitializer.ShowGamePausedAdd();
        LevelPause.SetActive(true);
        // Freezing time stops physics and scaled updates while the pause panel is up, and Resume
        // sets it back to 1.
        Time.timeScale = 0;
    }

    public void Resume()
    {
        LevelPause.SetActive(false);
        if (SounController.Instance != null)
        {
            SounController.Instance.ButtonClickSound();
            
        }

        CameraAudio.enabled = true;

        
        Time.timeScale = 1;
    }

    public void Replay()
    {
        if (SounController.Instance != null)
        {
            SounController.Instance.ButtonClickSound();
        }
        // Time is reset before Loading is shown because timeScale is global and would otherwise
        // stay at 0 after a pause.
        Time.timeScale = 1;
        Loading.SetActive (true);

    }
    public void Next()
    {
        if (SounController.Instance != null)
        {
            SounController.Instance.ButtonClickSound();
        }
        // Advances CurrentLevel, and the saved unlock count, before loading, so that
        // GameSceneManager.Start picks the next level object.
        GameController.Instance.Unlock_Levels();

           Time.timeScale = 1;
        Loading.SetActive(true);
    }
    public void Home()
    {
        if (SounController.Instance != null)
        {
            SounController.Instance.ButtonClickSound();
        }
        AdInitializer.ShowBackToMainMenuScreenAdd();
        Time.timeScale = 1;
        // Loads the main menu directly instead of going through PELSALIAApplication's loading
        // scene.
        SceneManager.LoadScene("MainMenu");
    }

	public void LevelObjectiveOK(){
        if (SounController.Instance != null)
        {
            SounController.Instance.ButtonClickSound();
        }
		Joystick.GetComponent<Image> ().enabled = true;
		levelobjective.SetActive (false);
		for (int i = 0; i < OkPress.Length; i++) {
			OkPress[i].SetActive (true);
		}

	}



}
