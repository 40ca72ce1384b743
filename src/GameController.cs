/*
 * A persistent singleton that holds the current level number and raises the saved count of
 * unlocked levels, which PlayerPrefs stores as a string.
 */
using UnityEngine;

public class GameController : MonoBehaviour{

    public int CurrentLevel = 1;

    private static GameController _instance = null;
    public static GameController Instance
    {
        get
        {
            return _instance;
        }
    }
    void Awake()
    {
        // A second copy, such as one from a reloaded scene, destroys itself so that Instance keeps
        // the first.
        if (_instance!=null && _instance!=this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(gameObject);
    }
	// Use this for initialization
	void Start () {

	}
	
    // Update is called once per frame
    void Update () {
	
	}












	public int getUnlockedLevels(){
		return int.Parse (PlayerPrefs.GetString ("GameLevels","1"));
	}

	/// <summary>
	/// Example: CurrentLevel 3 with a saved "3" moves to 4 and saves "4". Level 10 wraps to 1 and
	/// saves nothing.
	/// </summary>
	public void Unlock_Levels(){
		if (CurrentLevel <= getUnlockedLevels ()) {
			if(CurrentLevel==10){
                CurrentLevel = 1;// Last Level so go back to first level
			}
			else{
				CurrentLevel++;
				Debug.Log("Level"+CurrentLevel);
				if (CurrentLevel > getUnlockedLevels ())
					PlayerPrefs.SetString ("GameLevels", CurrentLevel.ToString());
			}

		}
	}
}
