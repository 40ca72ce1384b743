using UnityEngine;

/// <summary>
/// Holds objective strings only and has no behaviour.
/// </summary>
public class LevelTasks : MonoBehaviour {

	public string[] LevelObjectives;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
