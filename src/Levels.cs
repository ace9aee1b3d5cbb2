/*
 * Drives the level-select screen. Each levelN button handler records the chosen number in the
 * static levelnum and in PlayerPrefs under "level", shows the loading overlay, resets the time
 * scale and schedules gameplay() 2.5 seconds later. gameplay() then loads the gameplay scene
 * asynchronously. The statics levelnum and switchPanel outlive that scene change, so the next
 * scene can read them. Back swaps from the level list to the home panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Levels : MonoBehaviour
{
    public static bool Levelpanelactive;
    /// <summary>
    /// Levelpanel is shown by PanelActive; load is the overlay that stays up during the 2.5-second
    /// delay before the scene loads.
    /// </summary>
    public  GameObject Levelpanel,load;
    /// <summary>
    /// Last chosen level, 1 to 25; being static, it keeps its value across the load into the
    /// gameplay scene.
    /// </summary>
    public static int  levelnum;
    /// <summary>
    /// Set true by levels 1, 2 and 16 to 25; nothing in this class sets it back to false.
    /// </summary>
    public static bool switchPanel = false;
    /// <summary>
    /// The two panels Back switches between: home is shown and levelspanel hidden.
    /// </summary>
    public GameObject home,levelspanel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PanelActive()
    {
        Levelpanel.SetActive(true);
    }
    // change scene to GamePlay
    public void  gameplay()
    { // to load next scene
        // Loads by scene name, so a scene named "gameplay" must be in the build settings or the
        // load fails.
        SceneManager.LoadSceneAsync("gameplay");
    }
    /// <summary>
    /// load the particular levels of the game
    /// </summary>
    public void level1()
    {
        // Example: level1 sets levelnum 1 and "level" = 1, shows load, and gameplay runs 2.5
        // scaled seconds later.
        switchPanel = true;
        levelnum = 1;
        load.SetActive(true);
        // A failed level leaves timeScale at 0, and Invoke waits in scaled time, so without this
        // reset gameplay would never be called.
        Time.timeScale = 1;
        // The same number goes to PlayerPrefs, so it persists after the app closes, unlike the
        // static levelnum.
        PlayerPrefs.SetInt("level",1);
        // Invoke finds the method by its name string, so renaming gameplay breaks every level
        // button without a compile error.
        Invoke("gameplay",2.5f);
    }
    public void level2()
    {
        switchPanel = true;
        levelnum = 2;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 2);
        Invoke("gameplay", 2.5f);
    }
    public void level3()
    {
        // Levels 3 to 15 leave switchPanel unchanged, so its value there depends on which level
        // was chosen earlier in the session.
        levelnum = 3;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 3);
        Invoke("gameplay", 2.5f);
    }
    public void level4()
    {
        levelnum = 4;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 4);
        Invoke("gameplay", 2.5f);
    }
    public void level5()
    {
        levelnum = 5;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 5);
        Invoke("gameplay", 2.5f);
    }
    public void level6()
    {
        levelnum = 6;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 6);
        Invoke("gameplay", 2.5f);
    }
    public void level7()
    {
        levelnum = 7;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 7);
        Invoke("gameplay", 2.5f);
    }
    public void level8()
    {
        levelnum = 8;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 8);
        Invoke("gameplay", 2.5f);
    }
    public void level9()
    {
        levelnum = 9;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 9);
        Invoke("gameplay", 2.5f);
    }
    public void level10()
    {
        levelnum = 10;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 10);
        Invoke("gameplay", 2.5f);
    }
    public void level11()
    {
        levelnum = 11;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 11);
        Invoke("gameplay", 2.5f);
    }
    public void level12()
    {
        levelnum = 12;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 12);
        Invoke("gameplay", 2.5f);
    }
    public void level13()
    {
        levelnum = 13;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 13);
        Invoke("gameplay", 2.5f);
    }
    public void level14()
    {
        levelnum = 14;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 14);
        Invoke("gameplay", 2.5f);
    }
    public void level15()
    {
        levelnum = 15;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 15);
        Invoke("gameplay", 2.5f);
    }
    public void level16()
    {
        // From level 16 on, switchPanel is set true again, as in levels 1 and 2.
        switchPanel = true;
        levelnum = 16;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 16);
        Invoke("gameplay", 2.5f);
    }
    public void level17()
    {
        switchPanel = true;
        levelnum = 17;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 17);
        Invoke("gameplay", 2.5f);
    }
    public void level18()
    {
        switchPanel = true;
        levelnum = 18;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 18);
        Invoke("gameplay", 2.5f);
    }
    public void level19()
    {
        switchPanel = true;
        levelnum = 19;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 19);
        Invoke("gameplay", 2.5f);
    }
    public void level20()
    {
        switchPanel = true;
        levelnum = 20;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 20);
        Invoke("gameplay", 2.5f);
    }
    public void level21()
    {
        switchPanel = true;
        levelnum = 21;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 21);
        Invoke("gameplay", 2.5f);
    }
    public void level22()
    {
        switchPanel = true;
        levelnum = 22;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 22);
        Invoke("gameplay", 2.5f);
    }
    public void level23()
    {
        switchPanel = true;
        levelnum = 23;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 23);
        Invoke("gameplay", 2.5f);
    }
    public void level24()
    {
        switchPanel = true;
        levelnum = 24;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 24);
        Invoke("gameplay", 2.5f);
    }
    public void level25()
    {
        switchPanel = true;
        levelnum = 25;
        load.SetActive(true);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("level", 25);
        Invoke("gameplay", 2.5f);
    }
    /// <summary>
    /// Returns from the level list to the home panel.
    /// </summary>
    public void Back()
    {
        home.SetActive(true);
        Debug.Log("0001");
        levelspanel.SetActive(false);
        Debug.Log(0);
    }
}
