/*
 * Runs the car-select screen for three buses; whichever bus object is active is the current
 * selection, and each branch turns one bus on and the other two off. Next cycles yellow, red, blue
 * and back to yellow, and prev goes the other way. Landing on red or blue checks the Car_2 or
 * Car_3 flag; when it is 0, the select button is disabled and the lock button is shown with img1
 * (red) or img2 (blue). Lock requests the VideoClick ad event with Car2 or Car3 as the callback
 * that stores the unlock. Select saves the bus as "color" 1, 2 or 3 and opens the levels panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotateBus : MonoBehaviour
{
    public GameObject yellowbus, redbus,bluebus,notEnoughPanel,carselect,levelspanel,home;
    public Button selectBtn;
    public GameObject img1,img2;
    int scores;
    public GameObject LockBtn;
	// Use this for initialization
	void Start () {
        // Writes 0 for any missing key; for Car_2 and Car_3, 0 is the locked state that Next and
        // prev test.
        if(!PlayerPrefs.HasKey("score"))
        {
            PlayerPrefs.SetInt("score", 0);
        }
        if(!PlayerPrefs.HasKey("Car_2"))
        {
            PlayerPrefs.SetInt("Car_2", 0);

        }
        if (!PlayerPrefs.HasKey("Car_3"))
        {
            PlayerPrefs.SetInt("Car_3",0);
        }
        scores = PlayerPrefs.GetInt("score");
        // Restores the last selected bus from "color". With no stored value (GetInt gives 0) or
        // any number other than 1 to 3, no branch runs, and the buses keep the states set in the
        // scene.
        if (PlayerPrefs.GetInt("color") == 1)
        {
            yellowbus.SetActive(true);
            redbus.SetActive(false);
            bluebus.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("color") == 2)
        {
            redbus.SetActive(true);
            yellowbus.SetActive(false);
            bluebus.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("color") == 3)
        {
            bluebus.SetActive(true);
            yellowbus.SetActive(false);
            redbus.SetActive(false);
        }
        else
        {

        }
	}
	
	// Update is called once per frame
	void Update () {
        // Re-reads the score every frame so a value saved elsewhere shows up in scores.
        scores = PlayerPrefs.GetInt("score");
    }
    /// Select the car from the car list
	public void Next()
    {
        // If no bus is active, none of the three branches matches and Next does nothing.
        if (yellowbus.activeSelf == true)
        {
            // Moving to red: a 0 in Car_2 keeps it locked, so LockBtn and img1 are shown and the
            // selectBtn component is disabled rather than hidden.
            if(PlayerPrefs.GetInt("Car_2") == 0)
            {
                selectBtn.enabled = false;
                LockBtn.SetActive(true);
                redbus.SetActive(true);
                img1.SetActive(true);
                img2.SetActive(false);
                yellowbus.SetActive(false);
                bluebus.SetActive(false);

            }
            else
            {
                // Red is unlocked, so the button works again and both lock images are hidden.
                selectBtn.enabled = true;
                LockBtn.SetActive(false);
                redbus.SetActive(true);
                img1.SetActive(false);
                img2.SetActive(false);
                yellowbus.SetActive(false);
                bluebus.SetActive(false);

            }
        }
        else if (redbus.activeSelf == true)
        {
            // Moving to blue uses Car_3 and img2 in the same way; the unlocked branch hides both
            // images.
            if (PlayerPrefs.GetInt("Car_3") == 0)
            {

                selectBtn.enabled = false;
                LockBtn.SetActive(true);
                bluebus.SetActive(true);
                img1.SetActive(false);
                img2.SetActive(true);
                redbus.SetActive(false);
                yellowbus.SetActive(false);
            }
            else
            {
                selectBtn.enabled = true;
                LockBtn.SetActive(false);
                bluebus.SetActive(true);
                img1.SetActive(false);
                img2.SetActive(false);
                redbus.SetActive(false);
                yellowbus.SetActive(false);
            }
        }
        else if(bluebus.activeSelf == true)
        {
            // Yellow needs no unlock.
            selectBtn.enabled = true;
            LockBtn.SetActive(false);
            yellowbus.SetActive(true);
            img2.SetActive(false);
            img1.SetActive(false);
            bluebus.SetActive(false);
            redbus.SetActive(false);
        }
        else
        {

        }
    }
    public void prev()
    {
        if (redbus.activeSelf == true)
        {
            // Yellow needs no unlock.
            selectBtn.enabled = true;
            LockBtn.SetActive(false);
            yellowbus.SetActive(true);
            img2.SetActive(false);
            img1.SetActive(false);
            bluebus.SetActive(false);
            redbus.SetActive(false);
        }
        else if (bluebus.activeSelf == true)
        {

            // Going back from blue lands on red, so the Car_2 check from Next repeats here.
            if(PlayerPrefs.GetInt("Car_2") == 0)
            {
                selectBtn.enabled = false;
                LockBtn.SetActive(true);
                redbus.SetActive(true);
                img1.SetActive(true);
                img2.SetActive(false);
                bluebus.SetActive(false);
                yellowbus.SetActive(false);
            }
            else
            {
                selectBtn.enabled = true;
                LockBtn.SetActive(false);
                redbus.SetActive(true);
                img1.SetActive(false);
                img2.SetActive(false);
                bluebus.SetActive(false);
                yellowbus.SetActive(false);
            }
        }
        else if (yellowbus.activeSelf == true)
        {
            // prev wraps from yellow round to blue, with the same Car_3 check.
            if (PlayerPrefs.GetInt("Car_3") == 0)
            {
                selectBtn.enabled = false;
                LockBtn.SetActive(true);
                bluebus.SetActive(true);
                img1.SetActive(false);
                img2.SetActive(true);
                redbus.SetActive(false);
                yellowbus.SetActive(false);
            }
            else
            {
                selectBtn.enabled = true;
                LockBtn.SetActive(false);
                bluebus.SetActive(true);
                img1.SetActive(false);
                img2.SetActive(false);
                redbus.SetActive(false);
                yellowbus.SetActive(false);
            }
        }
        else
        {

        }
    }
    /// Go to levels with the chosen car
    public void Select()
    {
        // Saves the active bus as color 1, 2 or 3 for Start to restore next time; no unlock flag
        // is checked here.
        if (yellowbus.activeSelf == true)
        {
            PlayerPrefs.SetInt("color", 1);
            levelspanel.SetActive(true);
            carselect.SetActive(false);
            img1.SetActive(false);
            img2.SetActive(false);
        }
        else if(redbus.activeSelf == true)
        {
            Debug.Log(0);
            PlayerPrefs.SetInt("color", 2);
            levelspanel.SetActive(true);
            carselect.SetActive(false);
            img1.SetActive(false);
            img2.SetActive(false);
        }
        else if (bluebus.activeSelf == true)
        {
            PlayerPrefs.SetInt("color", 3);
            levelspanel.SetActive(true);
            carselect.SetActive(false);
            img2.SetActive(false);
            img1.SetActive(false);
        }
    }
    /// goto Home screen form car select screen
    public void Back()
    {
        home.SetActive(true);
        carselect.SetActive(false);
    }
    /// <summary>
    /// Requests the VideoClick ad event for whichever of red or blue is active; yellow has no
    /// unlock flag, so Lock does nothing for it.
    /// </summary>
    public void Lock()
    {
        if(redbus.activeSelf == true)
        {
            // The unlock itself is written by Car2, so it only happens once AndroidTool calls that
            // method back.
            AndroidTool.single.CallAdEvent(AndroidToolEnum.VideoClick, Car2);
        }
        if(bluebus.activeSelf == true)
        {
            AndroidTool.single.CallAdEvent(AndroidToolEnum.VideoClick, Car3);
        }
    }
    /// <summary>
    /// Stores Car_2 = 1 so Next and prev treat red as unlocked, makes red the saved color, and
    /// re-enables selection; img1 is left as it is.
    /// </summary>
    void Car2()
    {
        PlayerPrefs.SetInt("Car_2", 1);
        PlayerPrefs.SetInt("color", 2);
        LockBtn.SetActive(false);
        selectBtn.enabled = true;
    }
    /// <summary>
    /// Same as Car2 for the blue bus, with Car_3 and color 3; img2 is left as it is.
    /// </summary>
    void Car3()
    {
        PlayerPrefs.SetInt("Car_3", 1);
        PlayerPrefs.SetInt("color", 3);
        LockBtn.SetActive(false);
        selectBtn.enabled = true;
    }
}
