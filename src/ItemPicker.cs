/*
 * Handles the first player's tool choice and the hand-off to a task. ActiveItem shows the chosen
 * tool, switches the animator to the pickup controller, and stores the tool id and a random paint
 * number in PlayerPrefs; WaitToPlayAnim later restores the normal controller. When the player
 * touches an object tagged Dummy, the active tool's name is compared with LevelOrganizer's current
 * task. On a match it enables that task's camera, stores a one-letter task code for
 * StartTaskTimer, wakes the second player, advances the shared task counter and hides this player.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class ItemPicker : MonoBehaviour {
	
	public GameObject[] items;
	public GameObject dummy;

	string itemName;
	string levelTaskName;
	/// <summary>
	/// Found in Start; it supplies the task names and the shared counter taskcompNO, which this
	/// class advances.
	/// </summary>
	LevelOrganizer lvlOrganizer;
	public GameObject taskMsgPanel;
	public Text Msgtext;
	public GameObject[] Cameras;
	public int ActivateButtonID;
	public GameObject StarttaskButton;
	public GameObject JoyeStick;
	public GameObject engine;
	public Animator Anim;
	public Animator Anim1;
	public Animator Pickup;
	public GameObject PickupAnim;
	public GameObject Looktarget;
	public GameObject SecondPlayer;
	public GameObject Plate;
	public Material material;
	// Use this for initialization
	void Start () {
		lvlOrganizer = FindObjectOfType<LevelOrganizer>();
		// Starts with the normal controller taken from Anim; ActiveItem and WaitToPlayAnim switch
		// between it and Pickup's controller.
		GetComponent<Animator>().runtimeAnimatorController=Anim.runtimeAnimatorController;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ActiveItem (int id) 
	{
		PickupAnim.SetActive(true);
		// The int overload excludes the upper bound, so this gives 1 to 5.
		int number = Random.Range(1,6);
		PlayerPrefs.SetInt("itemID",id);
		PlayerPrefs.SetInt("Paint",number);
		GetComponent<Animator>().runtimeAnimatorController=Pickup.runtimeAnimatorController;
		// Shows only the item at index id and hides the rest; an id outside the array hides every
		// item and leaves itemName unchanged.
		for (int i = 0; i < items.Length; i++) 
		{
			if (i == id) 
			{
				items[i].SetActive(true);
				print ("item" + id);
				// OnTriggerEnter matches this name against the task string, so the tool
				// GameObject's name must equal its task name, such as Wheel.
				itemName = items[id].name;
				if(itemName.Contains("Engine")){
					engine.transform.localRotation = Quaternion.Euler(-50,0,0);

				}
			}

			else 
			{
				items[i].SetActive(false);
			}
		}
		ActivateButtonID = id;
	}
	public void OnActiveItemExit()
	{
		StartCoroutine("WaitToPlayAnim");
	}
	IEnumerator WaitToPlayAnim()
	{
		yield return new WaitForSeconds(0.4f);
		PickupAnim.SetActive(false);
		GetComponent<Animator>().runtimeAnimatorController=Anim.runtimeAnimatorController;
	}

	void OnTriggerEnter(Collider trigger) {
		print ("enter");
		if (trigger.gameObject.tag == "Dummy") 
		{
			print ("dummy");
			// The current task is the entry at the shared counter; for example, a counter of 1
			// selects LevelTasks[1].
			levelTaskName = lvlOrganizer.LevelTasks[lvlOrganizer.taskcompNO];
				// Each pass overwrites the panel state, so after the loop the panel reflects only
				// the last item in the array.
				for(int i=0; i<items.Length; i++)
				{
					if(!items[i].activeInHierarchy)
					{
						taskMsgPanel.SetActive(true);
						Msgtext.text = "Please Select a Tool";
						print ("select tool");
					}

					else
					{
						taskMsgPanel.SetActive(false);
					}
				}

			// itemName stays null until a tool is picked, so touching the dummy before that takes
			// the wrong-tool branch.
			if (itemName == levelTaskName) 
			{
					taskMsgPanel.SetActive(false);
					JoyeStick.GetComponent<Image>().enabled = false;
					GetComponent<Rigidbody>().isKinematic = true;
					if (itemName.Contains("Wheel")) 
					{
						Cameras[2].SetActive(true);
						SecondPlayer.SetActive(true);
						// The one-letter code under the key task tells StartTaskTimer which
						// animation, sound and finished result to use.
						PlayerPrefs.SetString("task","W");
					}

					if (itemName.Contains("Light")) 
					{
						Cameras[4].SetActive(true);
						SecondPlayer.SetActive(true);
						PlayerPrefs.SetString("task","L");

					}

					if (itemName.Contains("Paint")) 
					{
						Cameras[3].SetActive(true);
						SecondPlayer.SetActive(true);
						PlayerPrefs.SetString("task","P");
					}

					if (itemName.Contains("Sticker")) 
					{
						Cameras[1].SetActive(true);
						SecondPlayer.SetActive(true);
						Plate.GetComponent<MeshRenderer>().material =material;
						Plate.SetActive(false);
						PlayerPrefs.SetString("task","S");

					}

					if (itemName.Contains("Hammer")) 
					{
						Cameras[2].SetActive(true);
						SecondPlayer.SetActive(true);
						PlayerPrefs.SetString("task","H");

					}

					if (itemName.Contains("Engine")) 
					{
						Cameras[0].SetActive(true);
						SecondPlayer.SetActive(true);
						PlayerPrefs.SetString("task","E");

					}
					GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled =false;
					SecondPlayer.SetActive(true);
					SecondPlayer.GetComponent<AtivateItems>().ActiveItems();
					SecondPlayer.GetComponent<Rigidbody>().isKinematic = true;
					dummy.SetActive(false);
					ActivateButton();				
					
					// The counter never passes the task count; LevelOrganizer.TaskCompleted reads
					// the counter minus one as the task just finished.
					if (lvlOrganizer.taskcompNO < lvlOrganizer.LevelTasks.Length) {
						lvlOrganizer.taskcompNO++;				
					}
					print("Task" + lvlOrganizer.LevelTasks.Length);
					print("TaskNo" + lvlOrganizer.taskcompNO);
					// This player stays hidden until LevelOrganizer.TaskCompleted re-enables it at
					// the second player's position.
					gameObject.SetActive(false);

			}
			 else 
			{
				for(int i=0; i<items.Length; i++)
				{
					if(items[i].activeInHierarchy)
					{
					taskMsgPanel.SetActive(true);
					Msgtext.text = "Wrong Tool";
					    print ("wrong tool");
					}
				}

			}
		}
	}

	void OnTriggerExit(Collider trigExit) 
	{
		if (trigExit.gameObject.tag == "Dummy") 
		{
			taskMsgPanel.SetActive(false);
		}
	}
	public void ActivateButton()
	{
		StarttaskButton.SetActive(true);
	}
}
