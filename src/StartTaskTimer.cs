/*
 * Runs a timed task once the second player is in place. StartTask turns on the sound source and
 * repeats TaskSliderMethod, first after 0.5 seconds and then every 2 seconds. Each tick adds 0.1
 * to the progress bar and calls playAnim, which sets the player's Anim float and sound from the
 * one-letter task code that ItemPicker stored. When the bar is full, the timer stops, the task's
 * visible result is applied, and LevelOrganizer.TaskCompleted resets this timer and moves on to
 * the next task.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StartTaskTimer : MonoBehaviour {

		public Image TaskSlider;
	public  LevelOrganizer levelOrganizer;
	public ItemPicker itemPicker;
	public Text taskbartext;
	public GameObject Camera;
	public GameObject[] car;
	public GameObject Lights;
	public Animator anim;
	public Animator anim1;
	bool checkAnim;
	public Animator player;
	public Animator Anim;
	public GameObject taskMsgPanel;
	public GameObject PaintLight;
	public GameObject Plate;
	public Material m1;
	/// <summary>
	/// Read from PlayerPrefs in playAnim and reused when the bar fills, to pick the final car
	/// colour.
	/// </summary>
	int paintNumber;
	public bool isplay = true;
	/// <summary>
	/// Progress in steps of 0.1; LevelOrganizer.TaskCompleted resets it to 0 between tasks.
	/// </summary>
	public float number;
	// Use this for initialization
	void Start () {
		// Needs an object tagged Player that has an Animator.
		Anim = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
		itemPicker = FindObjectOfType<ItemPicker>();
		levelOrganizer = FindObjectOfType<LevelOrganizer>();
		checkAnim = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void StartTask()
	{
		isplay = true;
		if (SounController.Instance != null) {
			SounController.Instance.GetComponent<AudioSource>().enabled = true;
		}
		InvokeRepeating("TaskSliderMethod",0.5f, 2f);
	}
	public void playAnim()
	{
		// Each check passes its own code as the default, so if no task code is stored every branch
		// runs; with a stored code, only that code's branch matches.
		if(PlayerPrefs.GetString("task","W") == "W")
		{
			// Values by code: S and P give 0.2, E gives 0.4, W gives 0.6, L gives 0.8 and H gives
			// 1; StopTaskTimer sets the value back to 0.
			Anim.SetFloat("Anim",0.6f);
			if (SounController.Instance != null) {
				SounController.Instance.wheelSound();
			}
		}
		
		if(PlayerPrefs.GetString("task","L") == "L")
		{
			Anim.SetFloat("Anim",0.8f);
			if (SounController.Instance != null) {
				SounController.Instance.lightSound();
			}
		}
		if(PlayerPrefs.GetString("task","S") == "S")
		{
			Anim.SetFloat("Anim",0.2f);
			if (SounController.Instance != null) {
				SounController.Instance.StickerSound();
			}
		}
		
		if(PlayerPrefs.GetString("task","E") == "E")
		{
			Anim.SetFloat("Anim",0.4f);
			if (SounController.Instance != null) {
				SounController.Instance.engineSound();
			}
		}

		if(PlayerPrefs.GetString("task","H") == "H")
		{
			Anim.SetFloat("Anim",1);
			if (SounController.Instance != null) {
				SounController.Instance.HammerSound();
			}
		}

		if(PlayerPrefs.GetString("task","P") == "P")
		{
			// ItemPicker.ActiveItem set this to between 1 and 5.
			paintNumber = PlayerPrefs.GetInt("Paint");
			PaintLight.SetActive(true);
			// Each paint number picks a light colour here, and the same number picks the car
			// colour when the bar fills; for example, 4 gives red for both.
			if (paintNumber == 1) 
			{
				PaintLight.GetComponent<Light>().color = Color.gray;
			}

			if (paintNumber == 2) 
			{
				PaintLight.GetComponent<Light>().color = Color.blue;
			}
			if (paintNumber == 3) 
			{
				PaintLight.GetComponent<Light>().color = Color.green;
			}
			if (paintNumber == 4) 
			{
				PaintLight.GetComponent<Light>().color = Color.red;
			}

			if (paintNumber == 5) 
			{
				PaintLight.GetComponent<Light>().color = Color.cyan;
			}

			
			Anim.SetFloat("Anim",0.2f);
			if (SounController.Instance != null) {
				SounController.Instance.PaintSound();
			}
			InvokeRepeating("CheckPaint",0.1f,0.1f);	
		}
		
	}
	
	
	
	public void TaskSliderMethod()
	{
		number += 0.1f;
		playAnim();
		// Image.fillAmount is clamped to the range 0 to 1. Adding 0.1f ten times gives just over 1
		// in float, so the tenth tick, about 18.5 seconds after StartTask, sets the fill to
		// exactly 1 and the equality test passes.
		TaskSlider.fillAmount = number;
	
		if (TaskSlider.fillAmount == 1) 
		{
			// Stopping first cancels every pending invoke on this component, both the slider ticks
			// and the paint flicker, before the results are applied.
			StopTaskTimer();
			taskMsgPanel.SetActive(true);
			taskbartext.text = " Task Completed";
			Camera.SetActive(true);
			PaintLight.SetActive(false);
			if(PlayerPrefs.GetString("task","S")=="S")
			{
				Plate.SetActive(true);
			}
			if(PlayerPrefs.GetString("task","P")=="P")
			{
				if (paintNumber == 1) 
			    {
				for(int i=0; i<car.Length;i++)
				{
					 car[i].GetComponent<MeshRenderer>().material.color = Color.gray;
				}
				}
				if (paintNumber == 2) 
				{
					for(int i=0; i<car.Length;i++)
					{
						car[i].GetComponent<MeshRenderer>().material.color = Color.blue;
					}
				}
				if (paintNumber == 3) 
				{
					for(int i=0; i<car.Length;i++)
					{
						car[i].GetComponent<MeshRenderer>().material.color = Color.green;
					}
				}
				if (paintNumber == 4) 
				{
					for(int i=0; i<car.Length;i++)
					{
						car[i].GetComponent<MeshRenderer>().material.color = Color.red;
					}
				}

				if (paintNumber == 5) 
				{
					for(int i=0; i<car.Length;i++)
					{
						car[i].GetComponent<MeshRenderer>().material.color = Color.cyan;
					}
				}

			}
			if(PlayerPrefs.GetString("task","L")=="L")
			{
				Lights.SetActive(true);
			}
				StartCoroutine("WaitMethod");
				// TaskCompleted re-enables the first player and resets number and the fill to 0,
				// ready for the next StartTask.
				levelOrganizer.TaskCompleted();
					
		}
	}
	public void StopTaskTimer()
	{
		Anim.SetFloat("Anim",0);
		isplay = false;
		if (SounController.Instance != null) {
			SounController.Instance.GetComponent<AudioSource>().enabled = false;
		}
		// Cancels every Invoke and InvokeRepeating started on this component, not just
		// TaskSliderMethod.
		CancelInvoke();
	}

	IEnumerator WaitMethod()
	{
		yield return new WaitForSeconds(2);
		FindObjectOfType<ItemPicker>().GetComponent<Rigidbody>().isKinematic = false;
		StopAllCoroutines();
	}

	void CheckPaint()
	{
		// The float Range includes both ends, so intensity flickers between 0.8 and 1.5.
		PaintLight.SetActive(true);
		PaintLight.GetComponent<Light>().intensity = Random.Range(0.8f,1.5f);
	}
			
}
