/*
 * Moves Dummy onto the anchor object that matches a task name, copying both its position and
 * rotation. LevelOrganizer calls SetDummyPostion with the next task's name and then aligns the
 * second player with Dummy.
 */
using UnityEngine;

public class SetPlayerPosition : MonoBehaviour {

	public GameObject Dummy;
	public GameObject[] playerPosWithCar; 
	public GameObject painting;
	public GameObject CarLight;
	public GameObject engine;
	public GameObject hammer;
	public GameObject Sticker;
	GameSceneManager gcManager;
	// Use this for initialization
	void Start () {
		gcManager = FindObjectOfType<GameSceneManager>();
		}
	
	// Update is called once per frame
	void Update () {
		}
	public void SetDummyPostion(string str)
	{
		// Matching is exact and case-sensitive, so a task name must equal one of these six
		// strings; any other name leaves Dummy where it was.
		if (str == "Wheel") {
			Dummy.transform.position = playerPosWithCar[0].transform.position;
			Dummy.transform.rotation = playerPosWithCar[0].transform.rotation;
		
		}
		 if (str == "Paint") {
			Dummy.transform.position = painting.transform.position;
			Dummy.transform.rotation = painting.transform.rotation;
		}
		 if (str == "Hammer") {
			Dummy.transform.position = hammer.transform.position;
			Dummy.transform.rotation = hammer.transform.rotation;
		}
		
		if(str == "Sticker")
		{
			Dummy.transform.position = Sticker.transform.position;
			Dummy.transform.rotation = Sticker.transform.rotation;
		}
		if(str == "Light")
		{
		Dummy.transform.position = CarLight.transform.position;
		Dummy.transform.rotation = CarLight.transform.rotation;
		}
		
		
		if(str == "Engine")
		{
			Dummy.transform.position = engine.transform.position;
			Dummy.transform.rotation = engine.transform.rotation;
		}
	}
	}
