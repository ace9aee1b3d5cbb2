/*
 * Runs AndroidTool's Ad2Func each time this object becomes enabled.
 */
using UnityEngine;

public class star : MonoBehaviour
{
    public void OnEnable()
    {
        AndroidTool.single.Ad2Func();
    }
}
