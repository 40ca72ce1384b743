/*
 * Keeps one sound player alive across scenes and exposes one method per game event that plays the
 * matching clip. Awake keeps the first instance, destroys the whole object of any later copy and
 * keeps the survivor through scene loads, so callers reach it through Instance. Each play method
 * looks up the AudioSource on the same object and fires its clip with PlayOneShot, so that
 * component must be present, and overlapping sounds layer instead of cutting each other off.
 */
using UnityEngine;

public class SounController : MonoBehaviour
{

    /// <summary>
    /// Null until the first Awake runs, so Instance returns null to anything that asks earlier.
    /// </summary>
    private static SounController _instance = null;
    public static SounController Instance
    {
        get { return _instance; }
    }
    void Awake()
    {
        // A second copy, such as one created when a scene holding this object loads again, removes
        // itself so only the first survives.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
        DontDestroyOnLoad(this.gameObject);
    }
    // Use this for initialization
    void Start()
    {

    
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Clips assigned in the inspector; each one is played by exactly one method below.
    /// </summary>
    public  AudioClip MainMeue;
    public  AudioClip ButtonClick;
    public AudioClip levelcomplete;
    public AudioClip levelFail;
    public AudioClip wheel;
    public AudioClip Paint;
    public AudioClip engine;
    public AudioClip Hammer;
    public AudioClip light;
    public AudioClip Sticker;





    public void  mainSound()
    {
  
        GetComponent<AudioSource>().PlayOneShot(MainMeue);

    }
    public void ButtonClickSound()
    {
    
        GetComponent<AudioSource>().PlayOneShot(ButtonClick);
    }

    public void LevelCompSound()
    {
        
        GetComponent<AudioSource>().PlayOneShot(levelcomplete);
    }
   
    public void levelFailSound()
    {
       
        GetComponent<AudioSource>().PlayOneShot(levelFail);
    }

    public void wheelSound()
    {     
        GetComponent<AudioSource>().PlayOneShot(wheel);
    }

    public void PaintSound()
    {       
       GetComponent<AudioSource>().PlayOneShot(Paint);
    }
    public void engineSound()
    {
        GetComponent<AudioSource>().PlayOneShot(engine);
    }

    public void HammerSound()
    {    
        GetComponent<AudioSource>().PlayOneShot(Hammer);
    }
    public void lightSound()
    {    
        GetComponent<AudioSource>().PlayOneShot(light);
    }

    public void StickerSound()
    {
        GetComponent<AudioSource>().PlayOneShot(Sticker);

    }

}
