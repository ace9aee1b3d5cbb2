/*
 * Bridges Unity to the current Android activity through a lazily created, scene-persistent
 * singleton that calls activity methods by name, one per ad, service or menu action. For video
 * ads, CallAdEvent stores a callback under the ad type's integer and sends that integer as a
 * string, and AdSuccessCallBack parses such a string back to find and run the callback. A channel
 * name kept in PlayerPrefs decides which menu buttons UpdateVersion turns on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class AndroidTool : MonoBehaviour
{
    //单例
    private static AndroidTool _single;

    /// <summary>
    /// Unity runs Awake inside AddComponent, so the callback table and activity handle exist before
    /// the first instance is returned.
    /// </summary>
    public static AndroidTool single
    {
        get
        {
            if (_single == null)
            {
                GameObject obj = new GameObject(objName);
                _single = obj.AddComponent<AndroidTool>();
                DontDestroyOnLoad(obj);
            }

            return _single;
        }
    }

    static string objName = "AndroidObj";
    static string videoAd = "GameVideo1";
    static string interstitialAd = "ChaPing";
    static string buttonInterstitialAd = "BtnChaPing";
    static string customerService = "KeFu";
    static string moreGames = "MoreGame";
    static string exitAd = "U3DToAndroidExit";
    static string timerAd = "TimerAD";
    static string deleteAllAds = "DeleteAllAD";
    static string Version = "Version";
    static string YinSi = "YinSi";
    static string Quit = "Quit";


    AndroidJavaClass jc;
    AndroidJavaObject jo;
    private void Awake()
    {
        actions = new Dictionary<int, Delegate>();
        // Creates one null slot per AndroidToolEnum value; the values must be distinct, since Add
        // throws on a repeated key.
        foreach (int item in Enum.GetValues(typeof(AndroidToolEnum)))
        {
            actions.Add(item, null);
        }
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    string evaluating = "EVALUATING";

    //委托
    public delegate void AdCallBack();
    Dictionary<int, Delegate> actions;
    public void CallAdEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Replaces any callback already stored for this type; for a type whose value is 3 it
        // stores the callback at key 3 and sends "3" to the video method.
        actions[(int)type] = callBack;
        Ad1Func(type);
    }
    private void Ad1Func(AndroidToolEnum i = AndroidToolEnum.None)
    {
        Debug.Log(string.Format("视频广告{0}", i));
        jo.Call(videoAd, ((int)i).ToString());
    }

    public void Ad2Func()
    {
        Debug.Log(string.Format("插屏广告"));
        jo.Call(interstitialAd);
    }

    public void Ad3Func()
    {
        Debug.Log(string.Format("按钮插屏广告"));
        jo.Call(buttonInterstitialAd);
    }

    public void KeFu()
    {
        Debug.Log("联系客服");
        jo.Call(customerService);
    }

    public void MoreGame()
    {
        Debug.Log("更多精彩");
        jo.Call(moreGames);
    }

    public void QuitGame()
    {
        Debug.Log("退出游戏");
        jo.Call(Quit);
    }

    public void YinSiButton()
    {
        Debug.Log("隐私政策");
        jo.Call(YinSi);
    }

    public void ExitCallBack()
    {
        Debug.Log(string.Format("退出广告"));
        jo.Call(exitAd);
    }

    public void TimerAD()
    {
        Debug.Log(string.Format("计时广告"));
        jo.Call(timerAd);
    }

    public void DeleteAllAD()
    {
        Debug.Log(string.Format("删除广告"));
        jo.Call(deleteAllAds);
    }

    /// <summary>
    /// A non-numeric string makes int.Parse throw, and a number with no slot throws on lookup; the
    /// callback stays stored, so a later success with the same number runs it again.
    /// </summary>
    void AdSuccessCallBack(string iStr = "0")
    {
        int v = int.Parse(iStr);
        if (actions[v] == null)
        {
            throw new Exception(string.Format("此委托没有数据{0}", (AndroidToolEnum)v));
        }
        ((AdCallBack)actions[v])();
    }


    public void RemoveEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Removing the stored callback leaves null, so a later success for this type throws until
        // a new callback is set.
        actions[(int)type] = (AdCallBack)actions[(int)type] - callBack;
    }

    public void IniVersion()
    {
        Debug.Log(string.Format("选择版本"));
        jo.Call(Version);
    }

    public void SetVersion(string version)
    {
        PlayerPrefs.SetString("VersionNum", version);
    }

    public string GetVersion()
    {
        return PlayerPrefs.GetString("VersionNum", string.Empty);
    }

    public void UpdateVersion(GameObject kefu, GameObject moregame)
    {
        Debug.Log("zzz更新版本配置");
        // With nothing stored, the lookup yields an empty string and the default branch runs; no
        // branch hides a button.
        switch (GetVersion())
        {
            case "Vivo"://vivo
                kefu.SetActive(true);
                break;
            case "Oppo"://Oppo
                moregame.SetActive(true);
                kefu.SetActive(true);
                break;
            case "Other"://其他渠道
                break;
            default:
                break;
        }
    }



}
