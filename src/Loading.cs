/*
 * Runs the menu scene's start-up. It resets volume and time scale, keeps the loading panel up for
 * 5 seconds, then shows home. The Play and Garage buttons open the level and car-select panels.
 * Every frame in which Controlmanager.r is true, it forces home off and levelselect on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Loading : MonoBehaviour
{
    public GameObject loading,home,levelspanel,cam,cam2,selectcar,levelselect;
    void Start()
    {
        AudioListener.volume = 1;
        // Undoes the mute and pause that a failed level leaves behind.
        Time.timeScale = 1;
        StartCoroutine(waitfor());
    }
    void Update()
    {
        if(Controlmanager.r == true)
        {
            home.SetActive(false);
            levelselect.SetActive(true);
        }
    }
    IEnumerator waitfor()
    {
        yield return new WaitForSeconds(5);
        AudioListener.volume = 1;
        home.SetActive(true);
        loading.SetActive(false);
    }
    public void Play()
    {
        levelspanel.SetActive(true);
        home.SetActive(false);
    }
    public void Garage()
    {
        selectcar.SetActive(true);
        home.SetActive(false);
        // Garage switches to cam and turns cam2 off while the car list is shown.
        cam.SetActive(true);
        cam2.SetActive(false);
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");

    }
    public void rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkinggame");
    }
}
