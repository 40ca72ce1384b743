/*
 * Drives the level-select menu. Start locks every level button, then unlocks the first N, where N
 * is the unlocked count from GameController. The other methods switch menus, play the click sound
 * when a sound controller exists, and pass ad and social-button calls on to AdInitializer.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelSelection : MonoBehaviour {
	public GameObject[] ALlLevels; 
	public GameObject[] LevelLock; 
	public GameObject Loading;
	public GameObject levelSelectionMenu;
	public GameObject MainMenu;
	public GameObject setting;

	void Start () {
			// Locking every button first means the unlocked count alone decides which buttons
			// work; LevelLock needs an entry for each level.
			for (int i =0; i< ALlLevels.Length; i++) {
				ALlLevels[i].GetComponent<Button>().interactable = false;
				LevelLock[i].SetActive(true);
			}
			// Levels unlock in order from index 0; for example, a count of 3 enables buttons 0 to
			// 2.
			for(int i =0;i<GameController.Instance.getUnlockedLevels();i++){
				ALlLevels[i].GetComponent<Button>().interactable = true;
				LevelLock[i].SetActive(false);
			}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LevelSelect(int id)
	{
		GameController.Instance.CurrentLevel = id;
		Loading.SetActive(true);
	}

	public void PlayClick()
	{
		if (SounController.Instance != null) {
			SounController.Instance.ButtonClickSound();
		}
		levelSelectionMenu.SetActive(true);
		MainMenu.SetActive(false);
	}
	public void SettingClick(){
		setting.SetActive(true);
	}
	public void backFromLevel()
	{
		if (SounController.Instance != null) {
			SounController.Instance.ButtonClickSound();
		}
		AdInitializer.ShowBackToMainMenuScreenAdd();
		levelSelectionMenu.SetActive(false);
		MainMenu.SetActive(true);
	}
	public void BackFromSetting(){
		if (SounController.Instance != null) {
			SounController.Instance.ButtonClickSound();
		}
		setting.SetActive(false);
	}
	public void FbClick(){
		AdInitializer.FBButtonClick();
	}
	public void TwitterClick(){
		AdInitializer.TwitterButtonClick();
	}

}
