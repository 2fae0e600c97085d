/*
 * Wires six UI buttons to the SendMessageToOther singleton. Each click asks it to show or hide a
 * banner, play a rewarded video or an interstitial, buy ad removal, or share.
 */
using UnityEngine;
using UnityEngine.UI;

public class SDKTest : MonoBehaviour
{
    public Button openBanner;
    public Button closeBanner;
    public Button openVideo;
    public Button openInter;
    public Button removeAds;
    public Button share;
    // Use this for initialization
    void Start()
    {
        // Listeners are added in Start, so all six Button fields must be assigned in the Inspector
        // before then.
        openBanner.onClick.AddListener(OpenBanner);
        closeBanner.onClick.AddListener(CloseBanner);
        openVideo.onClick.AddListener(OpenVideo);
        openInter.onClick.AddListener(OpenInter);
        removeAds.onClick.AddListener(RemoveAds);
        share.onClick.AddListener(Share);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OpenBanner()
    {
        // Each handler only forwards the call and keeps no state. The behaviour itself lives in
        // SendMessageToOther.
        SendMessageToOther.Instance.OpenBanner();
    }

    void CloseBanner()
    {
        SendMessageToOther.Instance.CloseBanner();
    }

    void OpenVideo()
    {
        SendMessageToOther.Instance.OpenRewardedVideo();
    }

    void OpenInter()
    {
        SendMessageToOther.Instance.OpenInterstitial();
    }

    void RemoveAds()
    {
        SendMessageToOther.Instance.BuyRemoveAds();
    }

    void Share()
    {
        SendMessageToOther.Instance.Share();
    }
}
