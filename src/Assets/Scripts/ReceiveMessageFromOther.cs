/*
 * Receives result callbacks for ad-removal purchase, ad playback and sharing. It reacts by
 * updating PlayerData and the NewUI panels and reports successes through
 * SendMessageToOther.CustomMission. Every callback ends by calling SaveManager.SaveData, so each
 * result is written out at once. Start must run before any callback, since the callbacks use the
 * ui reference cached there.
 */
using UnityEngine;

//接收来自外部的消息
public class ReceiveMessageFromOther : MonoBehaviour {

    /// <summary>
    /// Cached in Start from Game.Instance.newUI and used by every callback except _ShareFailed.
    /// </summary>
    NewUI ui;
	// Use this for initialization
	void Start () {
        ui = Game.Instance.newUI;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

   


    //去广告成功
    public void _BuyRemoveAdsSuccess()
    {
        // The flag is set before SaveData, so the ad-removal state is included in the save.
        PlayerData.Instance.removeAdsSuccess = 1;
        SendMessageToOther.Instance.CloseBanner();
        SendMessageToOther.Instance.CustomMission("去广告成功",string.Empty);
        Debug.Log("111111111111去广告成功");
        ui.AutoCloseSdkMask();
        SaveManager.Instance.SaveData();
    }

    //去广告失败
    public void _BuyRemoveAdsFailed()
    {

        Debug.Log("111111111111去广告失败");
        ui.AutoCloseSdkMask();
         SaveManager.Instance.SaveData();
    }


    //播放成功
    public void _LookAdsSuccess()
    {
        // Branches on the exact string in PlayerData.now_ads. A value matching none of the four
        // branches gets no reward, but still logs, closes the mask and saves.
        if (PlayerData.Instance.now_ads == "抽奖")
        {
            GiftTimeController.Instance.fiveMinute = 60;
            ui.LotteryWithAds();
            SendMessageToOther.Instance.CustomMission("抽奖广告完成", string.Empty);
        }
        else if (PlayerData.Instance.now_ads == "双倍")
        {
            // Doubles the pending reward, e.g. 30 becomes 60, before GetMoneyScreen is shown.
            PlayerData.Instance.Deserved_money = PlayerData.Instance.Deserved_money + PlayerData.Instance.Deserved_money;
            ui.GetMoneyScreen();
            SendMessageToOther.Instance.CustomMission("双倍广告完成", string.Empty);
        }
        else if (PlayerData.Instance.now_ads == "复活")
        {
            ui.ReviveWithAds();
            SendMessageToOther.Instance.CustomMission("复活广告完成", string.Empty);
        }
        else if (PlayerData.Instance.now_ads == "加钱")
        {
            // Goes through the All_money setter, so the change raises updateEvent.
            PlayerData.Instance.All_money += 50;
            ui.GetEvent("方块", "50");

            SendMessageToOther.Instance.CustomMission("加钱广告完成", string.Empty);
            ui.DontLookAdsButton_Event();
        }
        Debug.Log("1111111111111播放成功");
        ui.AutoCloseSdkMask();
        SaveManager.Instance.SaveData();
    }

    //播放失败
    public void _LookAdsFailed(string str)
    {
        Debug.Log("1111111111111播放失败");
        // Only these two exact strings change the mask. Any other failure text leaves it as it is,
        // though the data is still saved.
        if(str == "加载未完成")
        {
            ui.OpenSdkMaskAndShowText();
        }else if (str == "播放未完成")
        {
            ui.AutoCloseSdkMask();
        }

        SaveManager.Instance.SaveData();
    }

    //分享成功
    public void _ShareSuccess()
    {
        // Shares are handled in NewUI.ShareEvent_. This method only adds the report, the log and
        // the save.
        ui.ShareEvent_();
        SendMessageToOther.Instance.CustomMission("分享成功", string.Empty);
        Debug.Log("111111111111分享成功");

        SaveManager.Instance.SaveData();
    }
    ///分享失败
    public void _ShareFailed()
    {
        Debug.Log("111111111111分享失败");

        SaveManager.Instance.SaveData();

    }
}
