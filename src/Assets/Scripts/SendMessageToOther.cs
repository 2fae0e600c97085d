/*
 * Routes the game's requests for ads, a remove-ads purchase, sharing and mission statistics to
 * native platform code. Each public method checks Application.platform. On Android it gets the
 * current activity through UnityPlayer and calls a static Java method with the same underscored
 * name. On iOS it calls the matching extern function linked into the app, and on any other
 * platform, such as the editor, it only logs. Awake stores the component in a static field so
 * other scripts reach it through Instance, and Start asks for a banner straight away. When
 * PlayerData.Instance.removeAdsSuccess is 1, the purchase, interstitial and banner methods return
 * without contacting native code.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class SendMessageToOther : MonoBehaviour
{
    #region 展示单例
    /// <summary>
    /// Assigned in Awake, so it is null until a component has woken, and each later Awake
    /// overwrites it with the newer component.
    /// </summary>
    private static SendMessageToOther instance;
    public static SendMessageToOther Instance
    {
        get { return instance; }
    }
    #endregion

    #region IOS声明

    /// <summary>
    /// The "__Internal" library name binds to functions statically linked into the iOS player, so
    /// every extern below is called only inside an IPhonePlayer branch.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "_BuyRemoveAds")]
    extern static private void _BuyRemoveAds();

    [DllImport("__Internal", EntryPoint = "_OpenRewardedVideo")]
    extern static private void _OpenRewardedVideo();

    [DllImport("__Internal", EntryPoint = "_OpenInterstitial")]
    extern static private void _OpenInterstitial();

    [DllImport("__Internal", EntryPoint = "_OpenBanner")]
    extern static private void _OpenBanner();

    [DllImport("__Internal", EntryPoint = "_CloseBanner")]
    extern static private void _CloseBanner();

    [DllImport("__Internal", EntryPoint = "_Share")]
    extern static private void _Share();

    [DllImport("__Internal", EntryPoint = "_MissionStart")]
    extern static private void _MissionStart(string str);

    [DllImport("__Internal", EntryPoint = "_MissionSuccess")]
    extern static private void _MissionSuccess(string str);

    [DllImport("__Internal", EntryPoint = "_MissionFailed")]
    extern static private void _MissionFailed(string str, string str1);

    [DllImport("__Internal", EntryPoint = "_CustomMission")]
    extern static private void _CustomMission(string str, string str1);

    #endregion

    /// <summary>
    /// Assigning here rather than in Start lets the Start methods of objects present at scene load
    /// already use Instance, because those objects finish Awake before any Start runs.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {
        // The banner request runs once, when the component starts, and it needs
        // PlayerData.Instance to exist already because OpenBanner reads it.
        OpenBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }

    #region 去除广告
    public void BuyRemoveAds()
    {
        // If removeAdsSuccess is 1, the method returns before any platform call, so no second
        // purchase request is sent.
        if (PlayerData.Instance.removeAdsSuccess == 1)
        {
            return;
        }
        else
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                // AndroidJavaObject.CallStatic calls a static method of the activity's Java class
                // by name, here with no arguments, and the using declarations release both JNI
                // references when the block ends.
                jo.CallStatic("_BuyRemoveAds");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _BuyRemoveAds();
            }
            else
            {
                Debug.Log("BuyRemoveAds");
            }
        }
    }
    #endregion

    #region 视频
    /// <summary>
    /// No remove-ads check is made here, unlike interstitials and banners, so rewarded video can
    /// still be requested after the flag is set.
    /// </summary>
    public void OpenRewardedVideo()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("_OpenRewardedVideo");
            Debug.Log("_OpenRewardedVideo");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _OpenRewardedVideo();
        }
        else
        {
            Debug.Log("OpenRewardedVideo");
        }
    }

    public void OpenInterstitial()
    {
        // This is the same removeAdsSuccess gate as BuyRemoveAds, so with the flag at 1 the method
        // returns silently on every platform.
        if (PlayerData.Instance.removeAdsSuccess == 1)
        {
            return;
        }
        else
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.CallStatic("_OpenInterstitial");
                Debug.Log("_OpenInterstitial");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _OpenInterstitial();
            }
            else
            {
                Debug.Log("OpenInterstitial");
            }
        }
    }
    #endregion

    #region 横幅
    public void OpenBanner()
    {
        // This gate also covers the automatic call from Start, so a player whose removeAdsSuccess
        // is 1 never gets a banner request.
        if (PlayerData.Instance.removeAdsSuccess == 1)
        {
            return;
        }
        else
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.CallStatic("_OpenBanner");
                Debug.Log("_OpenBanner");
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _OpenBanner();
            }
            else
            {
                Debug.Log("OpenBanner");
            }
        }
    }

    /// <summary>
    /// CloseBanner has no remove-ads check and always reaches native code on a device, even if
    /// OpenBanner returned early and no banner was requested.
    /// </summary>
    public void CloseBanner()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("_CloseBanner");
            Debug.Log("_CloseBanner");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _CloseBanner();
        }
        else
        {
            Debug.Log("CloseBanner");
        }
    }
    #endregion

    #region 分享
    /// <summary>
    /// Share sends no arguments, so the game passes no content along with the request.
    /// </summary>
    public void Share()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("_Share");
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _Share();
        }
        else
        {
            Debug.Log("Share");
        }
    }
    #endregion

    #region 数据统计
    /// <summary>
    /// The mission name is passed unchanged, as a Java string argument on Android and as a
    /// marshalled native string on iOS.
    /// </summary>
    public void MissionStart(string missionName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("_MissionStart",missionName);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _MissionStart(missionName);
        }
        else
        {
            // Off device, only the method name is logged, not missionName, so editor logs cannot
            // tell missions apart.
            Debug.Log("MissionStart");
        }
    }
    public void MissionSuccess(string missionName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("_MissionSuccess", missionName);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _MissionSuccess(missionName);
        }
        else
        {
            Debug.Log("MissionSuccess");
        }
    }
    /// <summary>
    /// Both platforms take the two strings in a fixed order, name first and then reason, so
    /// swapping the arguments would report the reason as the mission.
    /// </summary>
    public void MissionFailed(string missionName,string reason)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("_MissionFailed", missionName,reason);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _MissionFailed(missionName, reason);
        }
        else
        {
            Debug.Log("MissionFailed");
        }
    }
    /// <summary>
    /// This takes a free-form name and value pair, using the same dispatch pattern as the mission
    /// calls above, with missionName sent first on both platforms.
    /// </summary>
    public void CustomMission(string missionName, string missionValue)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("_CustomMission", missionName, missionValue);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _CustomMission(missionName, missionValue);
        }
        else
        {
            Debug.Log("CustomMission");
        }
    }
    #endregion
}
