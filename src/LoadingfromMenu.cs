/*
 * Spins its object about the z axis every frame while a coroutine counts ten half-second waits,
 * logging each one, then loads the Game scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class LoadingfromMenu : MonoBehaviour {

    int sec = 0;
    public float degreesPerSec = 360.0f;
    public float value = 0.5f;
    // Use this for initialization
    void Start()
    {
        StartCoroutine("TimerMethod");

    }

    // Update is called once per frame
    void Update()
    {
        // Degrees to add this frame; with the defaults, 360 × 0.5 gives 180 degrees per second
        // whatever the frame rate.
        float currentdegree = degreesPerSec * Time.deltaTime * value;
        float currentangular = transform.localRotation.eulerAngles.z;
        transform.localRotation = Quaternion.Euler(0, 0, currentangular + currentdegree);
    }

    IEnumerator TimerMethod()
    {
        // Ten steps of 0.5 seconds give about five seconds before the scene loads.
        while (sec <10)
        {
            sec++;
            print("new");
            yield return new WaitForSeconds(0.5f);
        }
        
        print("new");
        SceneManager.LoadScene("Game");      
    }
}
