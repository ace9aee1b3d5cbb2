/*
 * Shows the Fail object each time this object becomes enabled.
 */
using UnityEngine;

public class Sstar : MonoBehaviour
{
    public GameObject Fail;
    private void OnEnable()
    {
        Fail.SetActive(true);
    }
}
