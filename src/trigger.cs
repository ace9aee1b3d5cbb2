/*
 * Handles the car's triggers and collisions in a level. Entering a park trigger swaps park and
 * park1, and a text trigger shows cubetext for 4 seconds. A hit1 trigger, or the first collision
 * with a hit object, starts the crash sequence. That sequence plays the sound, shows the crash
 * message and hides the controls; 5 seconds later it shows the loading panel, and 1 second after
 * that it shows levelfail, mutes audio and sets timeScale to 0. The static r1 is true while the
 * car touches anything and for about a second after contact ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class trigger : MonoBehaviour
{
    public Rigidbody      rb;
    public GameObject     levelcomplete,levelfail,loading,cantrol,crash;
    public AudioSource    crashh;
    public GameObject     message;
    public Text fwtext;
    public static bool r1 = false;
    public GameObject park, park1;
    public Text hittext,cubetext;
    /// <summary>
    /// Crash guard for hit collisions; only its starting value of 2 lets the crash run.
    /// </summary>
    int chek = 2;
    void Start()
    {
    }
    void Update()
    { }
    // car sterring off when car hit the wall and car destory for level fail
    void OnTriggerEnter(Collider other)
    {
            if(other.gameObject.tag == "park")
            {
                park.SetActive(true);
                park1.SetActive(false);
            }
             else if (other.gameObject.tag == "text")
             {
                // Destroying the text object keeps it from triggering the message again.
                Destroy(other.gameObject);
                cubetext.enabled = true;
                StartCoroutine(waitfor());
             }
             else if (other.gameObject.tag == "hit1")
             {
                // The hit1 object is destroyed, so each one crashes once; chek is not consulted,
                // and each hit1 starts its own Waitfor1.
                Destroy(other.gameObject);
                crashh.Play();
                crash.SetActive(true);
                message.SetActive(true);
                fwtext.text = "OHH NO...Be carefull next time...";
                cantrol.SetActive(false);
                StartCoroutine(Waitfor1());
             }
    }
    public void OnTriggerExit(Collider other)
    {
        // Any trigger exit, not only a park one, resets park and park1.
        park.SetActive(false);
        park1.SetActive(true);
    }
    IEnumerator waitfor()
    {
        yield return new WaitForSeconds(4);
        cubetext.enabled = false;
    }

    /// <summary>
    /// Only the first "hit" contact starts Waitfor1, so a car that bounces fails once.
    /// </summary>
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "hit" && chek == 2)
        {
            // Counts down from 2, so later hits pass by.
            chek--;
            crashh.Play();
            crash.SetActive(true);
            message.SetActive(true);
            fwtext.text = "OHH NO...Be carefull next time...";                
            cantrol.SetActive(false);
            StartCoroutine(Waitfor1());
        }
    }
    public void OnCollisionStay(Collision col)
    {
        // Set on every physics step of any contact, so r1 stays true throughout a collision.
        r1 =true;
    }
    public void OnCollisionExit(Collision col)
    {
        r1 = true;
        // Each exit starts its own 1-second timer that clears r1, unless a later OnCollisionStay
        // sets it again.
        StartCoroutine(waitcol());
    }
    IEnumerator waitcol()
    {
        yield return new WaitForSeconds(1);
        r1 = false;
    }
    IEnumerator Waitfor1()
    {
        // WaitForSeconds uses scaled time, so these waits need timeScale above 0; a 5-second wait
        // plus 1 second means levelfail appears 6 seconds after the crash.
        yield return new WaitForSeconds(5);
        crash.SetActive(false);
        message.SetActive(false);
        loading.SetActive(true);
        yield return new WaitForSeconds(1);
        levelfail.SetActive(true);
        levelcomplete.SetActive(false);
        AudioListener.volume = 0;
        // Freezes the level and leaves audio muted; Levels and Loading set timeScale and volume
        // back to 1.
        Time.timeScale = 0;
    }
}
