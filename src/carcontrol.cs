/*
 * Drives the gear panel and the end of a level. drived and reversed switch which gear and pedal
 * objects are visible, and Park freezes the three rigidbodies, plays the celebration sound, hides
 * the controls and starts Waitfor. Waitfor shows loading and then the level-complete screen, adds
 * 500 to the saved score, pauses the game, writes an unlock key for the level chosen by
 * Levels.levelnum and mutes all audio. Update copies the saved score into the score text every
 * frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class carcontrol : MonoBehaviour
{
    public GameObject drive, reverse, neutral, park, race, Break;

    public static bool p;
    

    public Rigidbody rb,rb2,rb3;
    public GameObject message;
    public Text fwtext;
    public AudioSource celebration;

    public GameObject cantrol;
    public GameObject levelcomplete;
    public GameObject levelfail;
    public GameObject loading;
    public GameObject crash;
    public Text score;


    public void drived()
    {
        drive.SetActive(true);
        race.SetActive(true);

        reverse.SetActive(false);
        neutral.SetActive(false);
        park.SetActive(false);
        Break.SetActive(false);

    }
    public void reversed()
    {
        reverse.SetActive(true);
        Break.SetActive(true);

        drive.SetActive(false);
        race.SetActive(false);
        neutral.SetActive(false);
        park.SetActive(false);
    }
    /// <summary>
    /// Each call starts its own Waitfor, so calling it twice adds 1000 to the score.
    /// </summary>
    public void Park()
    {
     
        drive.SetActive(false);
        reverse.SetActive(false);
        // Kinematic bodies no longer respond to forces or collisions, which holds the vehicle in
        // place.
        rb.isKinematic = true;

        rb2.isKinematic = true;

        rb3.isKinematic = true;

        celebration.Play();

        cantrol.SetActive(false);

        StartCoroutine(Waitfor());

    }
    // Start is called before the first frame update
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
        // GetInt returns 0 when no score has been saved yet.
        score.text = PlayerPrefs.GetInt("score").ToString();
    }
    IEnumerator Waitfor()
    {
        // Both waits use scaled time and finish before timeScale is set to 0; setting it earlier
        // would leave the coroutine stuck at a wait.
        yield return new WaitForSeconds(3f);
        loading.SetActive(true);
        yield return new WaitForSeconds(1f);



       
        levelcomplete.SetActive(true);
        crash.SetActive(false);

        // Read-modify-write on the saved total: a saved 1500 becomes 2000.
        PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 500);
        levelfail.SetActive(false);
        Time.timeScale = 0;
    
        Debug.Log(Levels.levelnum + "  Levels.levelnum");

        // Maps the finished level number to the key of the level it unlocks: numbers 1 to 8 unlock
        // level2, level13 and level20 to level25, numbers 10 to 25 unlock level3 to level12 and
        // level14 to level19, and any other number writes nothing. For example, levelnum 12 writes
        // "level5".
        if(Levels.levelnum==1)
        {
            PlayerPrefs.SetString("level2", "unlocked");
        }
        if (Levels.levelnum == 2)
        {
            PlayerPrefs.SetString("level13", "unlocked");
        }
        if (Levels.levelnum == 3)
        {
            PlayerPrefs.SetString("level20", "unlocked");
        }
        if (Levels.levelnum == 4)
        {
            PlayerPrefs.SetString("level21", "unlocked");
        }
        if (Levels.levelnum == 5)
        {
            PlayerPrefs.SetString("level22", "unlocked");
        }
        if (Levels.levelnum == 6)
        {
            PlayerPrefs.SetString("level23", "unlocked");
        }
        if (Levels.levelnum == 7)
        {
            PlayerPrefs.SetString("level24", "unlocked");
            Debug.Log("pak");
        }
        if (Levels.levelnum == 8)
        {
            PlayerPrefs.SetString("level25", "unlocked");
        }



        if (Levels.levelnum == 10)
        {
            PlayerPrefs.SetString("level3", "unlocked");
        }
        if (Levels.levelnum == 11)
        {
            PlayerPrefs.SetString("level4", "unlocked");
        }
        if (Levels.levelnum == 12)
        {
            PlayerPrefs.SetString("level5", "unlocked");
        }
        if (Levels.levelnum == 13)
        {
            PlayerPrefs.SetString("level6", "unlocked");
        }
        if (Levels.levelnum == 14)
        {
            PlayerPrefs.SetString("level7", "unlocked");
        }
        if (Levels.levelnum == 15)
        {
            PlayerPrefs.SetString("level8", "unlocked");
        }
        if (Levels.levelnum == 16)
        {
            PlayerPrefs.SetString("level9", "unlocked");
        }
        if (Levels.levelnum == 17)
        {
            PlayerPrefs.SetString("level10", "unlocked");
        }
        if (Levels.levelnum == 18)
        {
            PlayerPrefs.SetString("level11", "unlocked");
        }
        if (Levels.levelnum == 19)
        {
            PlayerPrefs.SetString("level12", "unlocked");
        }
        if (Levels.levelnum == 20)
        {
            PlayerPrefs.SetString("level14", "unlocked");
        }
        if (Levels.levelnum == 21)
        {
            PlayerPrefs.SetString("level15", "unlocked");
        }
        if (Levels.levelnum == 22)
        {
            PlayerPrefs.SetString("level16", "unlocked");
        }
        if (Levels.levelnum == 23)
        {
            PlayerPrefs.SetString("level17", "unlocked");
        }
        if (Levels.levelnum == 24)
        {
            PlayerPrefs.SetString("level18", "unlocked");
        }
        if (Levels.levelnum == 25)
        {
            PlayerPrefs.SetString("level19", "unlocked");
        }







        // AudioListener.volume is global, so this silences every audio source until something sets
        // it back.
        AudioListener.volume = 0;

    }
}
