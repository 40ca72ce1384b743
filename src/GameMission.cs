using UnityEngine;
using System.Collections.Generic;

public class GameMission : MonoBehaviour{

	public List<LevelOrganizer> gameLevels = new List<LevelOrganizer>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
