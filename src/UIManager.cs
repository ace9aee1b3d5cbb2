/*
 * Sets up the level-select buttons when the scene starts. Each key "level1" through "level25" in
 * PlayerPrefs is read as a string, and when one equals "unlocked", the button at the matching
 * index becomes interactable and the lock image at that index is hidden. Level 1 is marked
 * unlocked before any check runs. Buttons whose key is missing or holds any other value keep
 * whatever state the scene gives them. Nothing here writes the keys for levels 2 to 25.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Index i is level i+1. Both arrays need 25 entries, or Start throws IndexOutOfRangeException
    /// on the first unlocked level beyond their length.
    /// </summary>
    public Button[] levelButtons;
    /// <summary>
    /// Lock overlays paired by index with levelButtons; hiding one shows that level as open.
    /// </summary>
    public Image[] lckedImage;

    void Start()
    {
        // Writing the key just before reading it makes the first check always true, so level 1
        // opens even on a fresh install.
        PlayerPrefs.SetString("level1", "unlocked");
        if (PlayerPrefs.GetString("level1").Equals("unlocked"))
        {
            levelButtons[0].interactable = true;
            lckedImage[0].gameObject.SetActive(false);
        }
        // From here on each check is a plain read. Example: "level2" = "unlocked" enables
        // levelButtons[1] and hides lckedImage[1], while a missing key leaves both as the scene
        // set them.
        if (PlayerPrefs.GetString("level2").Equals("unlocked"))
        {
            levelButtons[1].interactable = true;
            lckedImage[1].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level3").Equals("unlocked"))
        {
            levelButtons[2].interactable = true;
            lckedImage[2].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level4").Equals("unlocked"))
        {
            levelButtons[3].interactable = true;
            lckedImage[3].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level5").Equals("unlocked"))
        {
            levelButtons[4].interactable = true;
            lckedImage[4].gameObject.SetActive(false);
        }
        // The checks are independent: if level6 is unlocked and level5 is not, button 6 opens
        // while button 5 stays locked.
        if (PlayerPrefs.GetString("level6").Equals("unlocked"))
        {
            levelButtons[5].interactable = true;
            lckedImage[5].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level7").Equals("unlocked"))
        {
            levelButtons[6].interactable = true;
            lckedImage[6].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level8").Equals("unlocked"))
        {
            levelButtons[7].interactable = true;
            lckedImage[7].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level9").Equals("unlocked"))
        {
            levelButtons[8].interactable = true;
            lckedImage[8].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level10").Equals("unlocked"))
        {
            levelButtons[9].interactable = true;
            lckedImage[9].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level11").Equals("unlocked"))
        {
            levelButtons[10].interactable = true;
            lckedImage[10].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level12").Equals("unlocked"))
        {
            levelButtons[11].interactable = true;
            lckedImage[11].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level13").Equals("unlocked"))
        {
            levelButtons[12].interactable = true;
            lckedImage[12].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level14").Equals("unlocked"))
        {
            levelButtons[13].interactable = true;
            lckedImage[13].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level15").Equals("unlocked"))
        {
            levelButtons[14].interactable = true;
            lckedImage[14].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level16").Equals("unlocked"))
        {
            levelButtons[15].interactable = true;
            lckedImage[15].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level17").Equals("unlocked"))
        {
            levelButtons[16].interactable = true;
            lckedImage[16].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level18").Equals("unlocked"))
        {
            levelButtons[17].interactable = true;
            lckedImage[17].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level19").Equals("unlocked"))
        {
            levelButtons[18].interactable = true;
            lckedImage[18].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level20").Equals("unlocked"))
        {
            levelButtons[19].interactable = true;
            lckedImage[19].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level21").Equals("unlocked"))
        {
            levelButtons[20].interactable = true;
            lckedImage[20].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level22").Equals("unlocked"))
        {
            levelButtons[21].interactable = true;
            lckedImage[21].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level23").Equals("unlocked"))
        {
            levelButtons[22].interactable = true;
            lckedImage[22].gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString("level24").Equals("unlocked"))
        {
            levelButtons[23].interactable = true;
            lckedImage[23].gameObject.SetActive(false);
        }
        // The last key, "level25", maps to index 24, the 25th element.
        if (PlayerPrefs.GetString("level25").Equals("unlocked"))
        {
            levelButtons[24].interactable = true;
            lckedImage[24].gameObject.SetActive(false);
        }
    }

    void Update()
    {
    }
}
