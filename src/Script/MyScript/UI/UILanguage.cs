/*
 * Fills the fixed labels of the game's screens with localized strings when the component starts,
 * and chooses the sprite for the remove-ads image from the device's system language. Every text is
 * read from a property of LanguageData.Instance, so that object must be ready by the time this
 * Start runs. The labels are set once and this component does not refresh them later.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILanguage : MonoBehaviour {
    public Text name;
    public Text start;
    public Text easy;
    public Text easy1;
    public Text medium;
    public Text medium1;
    public Text hard;
    public Text hard1;
    public Text startWAM;
    public Text revive;
    public Text revive1;
    public Text restart;
    public Text reward;
    public Text reward1;
    public Text timePause;
    public Text tips;
    public Text luckyBox;
    public Text lottery;
    public Text continueButton;
    public Text returnButton;
    public Text restartButton;
    public Text removeAds;
    public Text exitornot;
    public Text exitisyes;
    public Text exitisno;
    public Text unlockornot;
    public Text unlockisyes;
    public Text unlockisno;
    public Text share;
    public Text outlineBox;
    public Text watchAdsGetCube;
    public Text watchAdsYes;
    public Text watchAdsNo;
    public Text watchAdsForLucky;
    public Text watchAdsToRevive;
    public Text adsLoadingFailed;
    public Text dailyAnimal;
    public Text nightAnimal;

    /// <summary>
    /// Its sprite is replaced at start, overriding whatever sprite is assigned in the Inspector.
    /// </summary>
    public Image removeAdsImage;

    void Start () {
        ChooseLanguage();
	}
	
	
	void Update () {
		
	}

    void ChooseLanguage() {
        name.text = LanguageData.Instance.Name;
        start.text = LanguageData.Instance.Start;
        easy.text = LanguageData.Instance.Easy;
        easy1.text = LanguageData.Instance.EasyIntroduce;
        medium.text = LanguageData.Instance.Normal;
        medium1.text = LanguageData.Instance.NormalIntroduce;
        hard.text = LanguageData.Instance.Hard;
        hard1.text = LanguageData.Instance.HardIntroduce;
        // Costs are written as fixed numbers after the localized prefix: 5 here, 50 for reviving
        // and 100 for the lottery. They are set in this method and not read from any data.
        startWAM.text = LanguageData.Instance.Consumption + " 5";
        // Question prompts get " ?" appended, with a leading space, after the localized text.
        revive.text = LanguageData.Instance.Resurrection + " ?";
        revive1.text = LanguageData.Instance.Consumption + " 50";
        restart.text = LanguageData.Instance.Restart;
        // Some labels share one string: both reward texts use Reward, the restart label and the
        // restart button both use Restart, and every yes/no pair uses Yes and No.
        reward.text = LanguageData.Instance.Reward;
        reward1.text = LanguageData.Instance.Reward;
        timePause.text = LanguageData.Instance.TimePause;
        tips.text = LanguageData.Instance.Tips;
        luckyBox.text = LanguageData.Instance.LuckyBox;
        lottery.text = LanguageData.Instance.Consumption + " 100";
        continueButton.text = LanguageData.Instance.Continuation;
        returnButton.text = LanguageData.Instance.Return;
        restartButton.text = LanguageData.Instance.Restart;
        removeAds.text = LanguageData.Instance.RemoveAds;
        exitornot.text = LanguageData.Instance.Exitornot + " ?";
        exitisyes.text = LanguageData.Instance.Yes;
        exitisno.text = LanguageData.Instance.No;
        unlockornot.text = LanguageData.Instance.Unlockornot + " ?";
        unlockisyes.text = LanguageData.Instance.Yes;
        unlockisno.text = LanguageData.Instance.No;
        share.text = LanguageData.Instance.ShareToGetCubes;
        outlineBox.text = LanguageData.Instance.OfflineReward;
        watchAdsGetCube.text = LanguageData.Instance.WatchAdsGetCube;
        watchAdsYes.text = LanguageData.Instance.Yes;
        watchAdsNo.text = LanguageData.Instance.No;
        watchAdsForLucky.text = LanguageData.Instance.WatchAdsForLucky;
        watchAdsToRevive.text = LanguageData.Instance.WatchAdsToRevive;
        adsLoadingFailed.text = LanguageData.Instance.AdsLoadingFailed;
        dailyAnimal.text = LanguageData.Instance.DailyAnimal;
        nightAnimal.text = LanguageData.Instance.NightAnimal;
        // Application.systemLanguage is turned into its enum name, so the test matches the three
        // Chinese variants by exact name. Any other value, including Unknown, takes the else
        // branch.
        string systemLanguage = Application.systemLanguage.ToString();
        if (systemLanguage == "ChineseSimplified" || systemLanguage == "ChineseTraditional" || systemLanguage == "Chinese") {
            // Resources.Load looks the path up under a Resources folder, without a file extension,
            // and returns null when nothing matches, which would leave the image with no sprite.
            removeAdsImage.sprite = Resources.Load<Sprite>("Art/方块UI/商城/6块钱");
        } else {
            removeAdsImage.sprite = Resources.Load<Sprite>("Art/方块UI/商城/0.99");
        }
    }
}
