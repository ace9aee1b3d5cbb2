/*
 * UI button handlers that forward customer service, privacy policy and more-games taps to
 * AndroidTool.
 */
using UnityEngine;
using UnityEngine.UI;

public class aSTART : MonoBehaviour
{
	public void KeFu()
    {
		AndroidTool.single.KeFu();
	}
	public void YinSi()
	{
		AndroidTool.single.YinSiButton();
    }
	public void MoreGame()
	{
		AndroidTool.single.MoreGame();
	}
}
