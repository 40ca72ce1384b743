/*
 * Spins this object around its Z axis and loads the MainMenu scene after five waits of two seconds
 * each.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoadingAnim : MonoBehaviour {

	public float degreesPerSec = 360;

	 public float value = 0.5f ;

	int i;
	// Use this for initialization
	void Start () {
		StartCoroutine("TimerMethod");
	}
	
	// Update is called once per frame
	void Update () {
		
		// With the default values, 360 times 0.5 gives 180 degrees per second, scaled by the frame
		// time.
		float rotation = degreesPerSec * Time.deltaTime * value; 
	
		float rot = transform.localRotation.eulerAngles.z ;
		transform.localRotation = Quaternion.Euler(new Vector3 (0, 0, rot+rotation));
	}

	IEnumerator TimerMethod()
	{
		// i runs from 0 to 5, so the scene loads after about 10 seconds.
		while(i<5)
		{
			i++;
			yield return new  WaitForSeconds(2);
		}
		SceneManager.LoadScene("MainMenu");
		StopAllCoroutines();
	}


}
