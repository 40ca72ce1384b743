/*
 * When an object tagged Player enters this trigger, the trigger's own mesh is hidden and toolMenu
 * is shown; leaving reverses both, so only one of them is visible.
 */
using UnityEngine;

public class ChangeAnimOnTrigger : MonoBehaviour {
    public GameObject toolMenu; 
	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update() {

    }
    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            GetComponent<MeshRenderer>().enabled = false;
            toolMenu.SetActive(true);
        }
    }
    void OnTriggerExit(Collider exit)
    {
        if (exit.gameObject.tag == "Player")
        {
            GetComponent<MeshRenderer>().enabled = true;
            toolMenu.SetActive(false);
        }
    }

}
