/*
 * Holds a level's task list and the shared counter taskcompNO, and moves play from one task to the
 * next. Start writes the task names into the panel and places the dummy for task 0. ItemPicker
 * advances the counter when a task starts, and StartTaskTimer calls TaskCompleted when the task
 * ends. TaskCompleted restores the first player, resets the timer, ticks the finished task and
 * places the dummy for the next task if one remains.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class LevelOrganizer : MonoBehaviour {

	public Text objective;
	public string LevelObjective;
	public string[] LevelTasks;
	public  GameObject[] taskList;
	public GameObject[] TaskCompCheck;
	public GameObject taskWorkingPanel;
	public  float LevelTime;
	public int taskcompNO = 0;
	public GameObject joystick;

	
	GameSceneManager gcManager;
	SetPlayerPosition dummyPos;
	InGameUIClicks ingameClicks;
	public GameObject dummy;
	public GameObject Secondplayer;
	public GameObject FirstPlayer;
	public StartTaskTimer startTaskTimer;
	// Use this for initialization
	void Start () {
		ingameClicks = FindObjectOfType<InGameUIClicks>(); 
		dummyPos = FindObjectOfType<SetPlayerPosition>();
		gcManager = FindObjectOfType<GameSceneManager>();
		startTaskTimer = FindObjectOfType<StartTaskTimer>();
		objective.text = LevelObjective;
		SetTaskPanel();
		SetDummyPosWithTask(0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void  SetTaskPanel()
	{
		// LevelTasks needs at least as many entries as taskList, or the index throws.
		for(int i=0; i< taskList.Length; i++)
		{
			taskList[i].SetActive(true);
			taskList[i].GetComponent<Text>().text = LevelTasks[i];
		}
	}

	public void TaskCompleted()
	{
		FirstPlayer.SetActive(true);
		for (int i=0; i<FirstPlayer.GetComponent<ItemPicker>().items.Length; i++) 
		{
			FirstPlayer.GetComponent<ItemPicker>().items[i].SetActive(false);
		}
		// The first player reappears where the second player finished the task.
		FirstPlayer.transform.position = Secondplayer.transform.position;
		Secondplayer.GetComponent<AtivateItems>().enabled = false;
		Secondplayer.SetActive(false);
		joystick.GetComponent<Image>().enabled = true;
		
		startTaskTimer = FindObjectOfType<StartTaskTimer>();
		ingameClicks.checks[0].SetActive(true);
		
		ingameClicks.TaskStatus.SetActive(true);
		StartCoroutine("WaitMethod");
		// Resetting the timer's counter and fill lets the next task start from an empty bar.
		startTaskTimer.number = 0;
		startTaskTimer.TaskSlider.fillAmount = 0;
		taskWorkingPanel.SetActive(false);
		GameObject.FindGameObjectWithTag("Other").SetActive(false);
		GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled =true;
		FindObjectOfType<ItemPicker>().GetComponent<Rigidbody>().isKinematic = false;
		for (int i=0; i<FindObjectOfType<ItemPicker>().items.Length; i++) 
		{
			FindObjectOfType<ItemPicker>().items[i].SetActive(false);
		}
		CancelInvoke("CheckPaint");
		// ItemPicker has already advanced the counter, so the counter minus one is the task just
		// finished; after the first task the counter is 1, and check 0 is shown.
		TaskCompCheck[taskcompNO-1].SetActive(true);
		gcManager.LevelCompletd();
		// After the last task the counter equals the task count, and the dummy is not moved again.
		if (taskcompNO < LevelTasks.Length)
		{
			SetDummyPosWithTask(taskcompNO);
		}
	}
	public void SetDummyPosWithTask(int id)
	{
		dummy.SetActive(true);
		dummyPos.SetDummyPostion(LevelTasks[id]);
		// Aligning the hidden second player with the dummy means it appears in place when
		// ItemPicker enables it.
		Secondplayer.transform.position = dummy.transform.position;
		Secondplayer.transform.rotation = dummy.transform.rotation;
		Secondplayer.SetActive(false);
	}

	IEnumerator WaitMethod()
	{
		
		yield return new WaitForSeconds(0.5f);
		ingameClicks.TaskStatus.SetActive(false);
		// After the delay, this stops every coroutine running on this component.
		StopAllCoroutines();
	}
}
