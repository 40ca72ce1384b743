/*
 * Spins its object about the z axis every frame while a coroutine counts five one-second waits,
 * then loads the Game scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class LoadingGamePlay : MonoBehaviour
{
    int sec = 0;
    public float degreesPerSec = 360.0f;
    public float value = 0.5f;
	// Use this for initialization
	void Start ()
    {
        StartCoroutine("TimerMethod");
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Degrees to add this frame; with the defaults, 360 × 0.5 gives 180 degrees per second
        // whatever the frame rate.
        float currentdegree = degreesPerSec * Time.deltaTime * value;
        float currentangular = transform.localRotation.eulerAngles.z;
        transform.localRotation = Quaternion.Euler(0,0, currentangular +currentdegree);
    }

    IEnumerator TimerMethod()
    {
        // sec starts at 0, so five waits run, about five seconds before the load.
        while (sec < 5)
        {
            sec++;
            yield return new WaitForSeconds(1);
        }     
            SceneManager.LoadScene("Game");
            StopAllCoroutines();     
    }
}
