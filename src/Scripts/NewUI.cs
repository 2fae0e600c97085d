/*
 * Drives every menu and in-game screen of the block game from one MonoBehaviour: Awake looks up
 * each screen and widget by hierarchy path, Start wires button clicks to the handler methods and
 * subscribes UpdatePanel to PlayerData's update event, and the handlers switch screens on and off
 * with SetActive. State lives in the PlayerData, AudioManager, SaveManager and Game singletons,
 * which handlers read and change directly, often followed by SaveManager.SaveData. A round runs
 * from the choose screen through a countdown coroutine into the game screen; GameOver then shows
 * either the death screen with a timed revive bar or the settlement screen, where a reward overlay
 * pays out Deserved_money. Rewarded-video and interstitial requests go out through
 * SendMessageToOther with a delay mask over the screen, and the treasure box runs a
 * coroutine-driven lottery over eight cells.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Expects to sit on the UI root whose direct children carry the screen names looked up in Awake,
/// and needs a separate active scene object named UIEffect. Handlers are private and reached
/// through button listeners; GameOver, ExitEvent, GetEvent, ShareEvent_, the ad reward methods and
/// the mask methods are public so other scripts can call them.
/// </summary>
public class NewUI : MonoBehaviour
{
    Transform mainScreen;//主界面
    Transform settingScreen;//设置界面
    Transform storeScreen;//商店界面
    Transform chooseScreen;//选关界面
    Transform gameScreen;//游戏内UI
    Transform deathScreen;//游戏中死亡界面
    Transform settlementScreen;//游戏结束结算界面
    Transform permanentScreen;//常驻界面
    Transform treasureBoxScreen;//宝箱界面
    Transform pauseScreen;//暂停界面
    Transform exitScreen;//退出界面
    Transform getScreen;//领取界面（游戏结束）
    Transform confirmScreen;//双倍确认界面
    Transform sdkDelayMaskScreen;//广告延迟界面
    Transform teachingLevel;//新手教程关卡
    Button gameButton;
    Button settingButton;
    Button closeButton_setting;
    Button musicButton;
    Button noiseButton;
    Button closeButton_store;
    Button tsBuyButton;
    Button clBuyButton;
    Button leftAnimalButton;
    Button rightAnimalButton;
    Button unlockAnimalButton;
    Text animalText;
    Button leftModeButton;
    Button rightModeButton;
    Text modeText;
    Button unlockModeButton;
    Button startButton;
    Button easyModeButton;
    Button mediumModeButton;
    Button hardModeButton;
    Button startButton_whack_a_mole;
    Button backButton_whack_a_mole;
    Button pauseButton;
    Button timeStillButton;
    Button continuousLightingButton;
    Text levelText_TimeMode;
    Text timeLeftText_TimeMode;
    Transform exp;
    Text level_Left_Text;
    Text level_Right_Text;
    Text num_Text;
    Slider progressSlider;
    Text timeLeftText_Whac_A_Mole;
    Slider reviveSlider;
    Text bestText;
    Button reviveButton;
    Button continueButton;
    Button backButton;
    Button restartButton;
    Text nowText_TimeAndEndless;
    Text bestText_TimeAndEndless;
    Text rewardCoinText_TimeAndEndless;
    Text bestText_Whac_A_Mole;
    Text rewardCoinText_Whac_A_Mole;
    Text coinText;
    Button coinButton;
    /// <summary>
    /// Full-screen menu backdrop: hidden during play, shown on menus and settlement; ChangeStyle
    /// replaces its texture and SettingButtonEvent copies that texture into the settings screen.
    /// </summary>
    Transform background;
    /// <summary>
    /// Four segments of the endless-mode bar under EndlessMode/Exp; UpdatePanel lights the first
    /// Exp of them and darkens the rest.
    /// </summary>
    RawImage exp1;
    RawImage exp2;
    RawImage exp3;
    RawImage exp4;
    Button treasureBoxButton;
    Button returnButton_TBox;
    Button lotteryButton;
    /// <summary>
    /// Parent of the eight lottery cells; ChangeImage moves the selected texture from one child to
    /// the next, so during a spin one cell at a time carries it.
    /// </summary>
    Transform cell_TBox;
    Text explainText;
    Button returnButton_EndLottery;
    Button continueButton_Pause;
    Button returnButton_Pause;
    Button restartButton_Pause;
    Transform game;
    Text num_TimeStill;
    Text num_ContinuousLighting;
    Text coinText_Choose;
    Button coinButton_Choose;
    Button removeAdsButton;
    Button exitisyesButton;
    Button exitisnoButton;
    Transform unlockScreen;
    Button unlockisyesButton;
    Button unlockisnoButton;
    Text unlockNeedText;
    Text unlockNowText;
    /// <summary>
    /// Badges on the choose screen: ShowName sets dayShow1's texture per animal and shows dayShow2
    /// only for Chameleon.
    /// </summary>
    Transform dayShow1;
    Transform dayShow2;
    /// <summary>
    /// Button on the settlement screen's GetMoneyScreen overlay; clicking it runs GetMoneyScreen,
    /// which pays out Deserved_money.
    /// </summary>
    Button getMoneyScreen;
    Button lookAdsButton;
    Text getMoneyText;
    Text addMoneyText;
    Button shareButton;
    Button outlineBoxButton;
    Button backButton_GetScreen;
    RawImage getImage;
    Text getText;
    Button lookAds;
    Button lookAds_Lottery;
    Button lookAds_Revive;
    Button lookAdsButton_;
    Button dontLookAdsButton_;
    Button closeSdkMask;
    Text showAdsLoad;
    /// <summary>
    /// Faded in and back out by ComboTextShow and ComboTextShowEnd.
    /// </summary>
    Text comboText;
    Transform uiEffect;
    /// <summary>
    /// First child of the UIEffect object; hidden when a round or tutorial starts and shown again
    /// when a round is left for the choose screen.
    /// </summary>
    Transform effect_Ripple;
    /// <summary>
    /// Despite its name, its listener is BackButtonEvent_Choose, which leaves the choose screen for
    /// the main menu; it is hidden while the whac-a-mole difficulty panel is open.
    /// </summary>
    Button settingButton_choose;
    /// <summary>
    /// Set by UnlockisyesEvent when Deer, Fox or Chameleon is to be unlocked through the treasure
    /// box; ReturnButton_TBox_Event then also closes the store and clears the flag.
    /// </summary>
    bool unlock2share = false;
    /// <summary>
    /// Shown while TimeMode is the selected mode; GameButtonEvent and the mode arrows toggle it.
    /// </summary>
    Transform animalInfo;
    /// <summary>
    /// Floating label under the time-mode clock, filled and faded by TimeModeInfo.
    /// </summary>
    Text timeModeInfo;

    /// <summary>
    /// Resolves every widget once so handlers never search the hierarchy at runtime. Transform.Find
    /// returns null for a path that doesn't exist, so renaming or moving any child makes the
    /// following GetComponent call throw a NullReferenceException here and leaves the later fields
    /// unset. Screen roots are found first because the widget lookups below search inside them.
    /// </summary>
    void Awake()
    {
        mainScreen = transform.Find("MainScreen");
        settingScreen = transform.Find("SettingScreen");
        storeScreen = transform.Find("StoreScreen");
        chooseScreen = transform.Find("ChooseScreen");
        gameScreen = transform.Find("GameScreen");
        deathScreen = transform.Find("DeathScreen");
        settlementScreen = transform.Find("SettlementScreen");
        permanentScreen = transform.Find("PermanentScreen");
        treasureBoxScreen = transform.Find("TreasureBoxScreen");
        pauseScreen = transform.Find("PauseScreen");
        exitScreen = transform.Find("ExitScreen");
        getScreen = transform.Find("GetScreen");
        confirmScreen = transform.Find("ConfirmScreen");
        sdkDelayMaskScreen = transform.Find("SDKDelayMaskScreen");
        teachingLevel = transform.Find("TeachingLevel");

        /*** 主菜单界面 ***/
        gameButton = mainScreen.Find("GameButton").GetComponent<Button>();
        settingButton = mainScreen.Find("SettingButton").GetComponent<Button>();

        /*** 设置界面 ***/
        closeButton_setting = settingScreen.Find("CloseButton").GetComponent<Button>();
        musicButton = settingScreen.Find("MusicButton").GetComponent<Button>();
        noiseButton = settingScreen.Find("NoiseButton").GetComponent<Button>();

        /*** 商店界面 ***/
        closeButton_store = storeScreen.Find("CloseButton").GetComponent<Button>();

        // Store item buttons sit one level down, under a parent named after the item they buy.
        tsBuyButton = storeScreen.Find("TimeStill/TSBuyButton").GetComponent<Button>();
        clBuyButton = storeScreen.Find("ContinuousLighting/CLBuyButton").GetComponent<Button>();

        /*** 选关界面 ***/
        leftAnimalButton = chooseScreen.Find("ChooseAnimal/LeftButton").GetComponent<Button>();
        rightAnimalButton = chooseScreen.Find("ChooseAnimal/RightButton").GetComponent<Button>();
        unlockAnimalButton = chooseScreen.Find("ChooseAnimal/UnlockButton").GetComponent<Button>();
        animalText = chooseScreen.Find("ChooseAnimal/Text").GetComponent<Text>();

        leftModeButton = chooseScreen.Find("ChooseMode/LeftButton").GetComponent<Button>();
        rightModeButton = chooseScreen.Find("ChooseMode/RightButton").GetComponent<Button>();
        modeText = chooseScreen.Find("ChooseMode/Text").GetComponent<Text>();
        unlockModeButton = chooseScreen.Find("ChooseMode/UnlockButton").GetComponent<Button>();

        startButton = chooseScreen.Find("StartButton").GetComponent<Button>();

        // The difficulty panel's own Start and Back buttons; this panel is the choose screen's
        // child 3 that several handlers show and hide by index.
        easyModeButton = chooseScreen.Find("Whack_a_Mole_Choose/EasyModeButton").GetComponent<Button>();
        mediumModeButton = chooseScreen.Find("Whack_a_Mole_Choose/MediumModeButton").GetComponent<Button>();
        hardModeButton = chooseScreen.Find("Whack_a_Mole_Choose/HardModeButton").GetComponent<Button>();
        startButton_whack_a_mole = chooseScreen.Find("Whack_a_Mole_Choose/StartButton").GetComponent<Button>();
        backButton_whack_a_mole = chooseScreen.Find("Whack_a_Mole_Choose/BackButton").GetComponent<Button>();

        /*** 在游戏界面 ***/
        pauseButton = gameScreen.Find("PauseButton").GetComponent<Button>();

        // Time-mode HUD widgets: the two item buttons, the level line and the remaining-time text
        // that UpdatePanel rewrites.
        timeStillButton = gameScreen.Find("TimeMode/TimeStillButton").GetComponent<Button>();
        continuousLightingButton = gameScreen.Find("TimeMode/ContinuousLightingButton").GetComponent<Button>();
        levelText_TimeMode = gameScreen.Find("TimeMode/LevelText").GetComponent<Text>();
        timeLeftText_TimeMode = gameScreen.Find("TimeMode/TimeLeftText").GetComponent<Text>();

        exp = gameScreen.Find("Endless/EXP");
        level_Left_Text = gameScreen.Find("EndlessMode/Level_Left_Text").GetComponent<Text>();
        level_Right_Text = gameScreen.Find("EndlessMode/Level_Right_Text").GetComponent<Text>();
        num_Text = gameScreen.Find("EndlessMode/NumText").GetComponent<Text>();

        // Whac-a-mole HUD: the slider's value is the tap count and its maxValue is the
        // difficulty's tap target.
        progressSlider = gameScreen.Find("Whac_A_Mole/ProgressSlider").GetComponent<Slider>();
        timeLeftText_Whac_A_Mole = gameScreen.Find("Whac_A_Mole/TimeLeftText").GetComponent<Text>();

        /*** 死亡界面 ***/
        reviveSlider = deathScreen.Find("ReviveSlider").GetComponent<Slider>();
        bestText = deathScreen.Find("BestText").GetComponent<Text>();
        reviveButton = deathScreen.Find("ReviveButton").GetComponent<Button>();
        continueButton = deathScreen.Find("ContinueButton").GetComponent<Button>();

        /*** 结算界面 ***/       
        backButton = settlementScreen.Find("BackButton").GetComponent<Button>();
        restartButton = settlementScreen.Find("RestartButton").GetComponent<Button>();

        // Settlement texts are split into a shared time/endless group and a whac-a-mole group,
        // each filled by UpdatePanel for the current mode only.
        nowText_TimeAndEndless = settlementScreen.Find("Time&EndlessMode/NowText").GetComponent<Text>();
        bestText_TimeAndEndless = settlementScreen.Find("Time&EndlessMode/BestText").GetComponent<Text>();
        rewardCoinText_TimeAndEndless = settlementScreen.Find("Time&EndlessMode/Reward/CoinText").GetComponent<Text>();

        bestText_Whac_A_Mole = settlementScreen.Find("Whac_A_Mole/BestText").GetComponent<Text>();
        rewardCoinText_Whac_A_Mole = settlementScreen.Find("Whac_A_Mole/Reward/CoinText").GetComponent<Text>();

        /*** 常驻界面 ***/
        coinText = permanentScreen.Find("CoinText").GetComponent<Text>();
        coinButton = permanentScreen.Find("CoinButton").GetComponent<Button>();

        // UIBackground is a direct child of the UI root, not of any screen, so it can stay visible
        // while screens change.
        background = transform.Find("UIBackground");
        exp1 = gameScreen.Find("EndlessMode/Exp/1").GetComponent<RawImage>();
        exp2 = gameScreen.Find("EndlessMode/Exp/2").GetComponent<RawImage>();
        exp3 = gameScreen.Find("EndlessMode/Exp/3").GetComponent<RawImage>();
        exp4 = gameScreen.Find("EndlessMode/Exp/4").GetComponent<RawImage>();


        /*** 宝箱界面 ***/
        treasureBoxButton = storeScreen.Find("TreasureBox/TBOpenButton").GetComponent<Button>();
        returnButton_TBox = treasureBoxScreen.Find("ReturnButton").GetComponent<Button>();
        lotteryButton = treasureBoxScreen.Find("LotteryButton").GetComponent<Button>();
        cell_TBox = treasureBoxScreen.Find("Cell");
        explainText = treasureBoxScreen.Find("RewardScreen/ExplainText").GetComponent<Text>();
        returnButton_EndLottery = treasureBoxScreen.Find("RewardScreen/ReturnButton").GetComponent<Button>();

        /*** 暂停界面 ***/
        continueButton_Pause = pauseScreen.Find("ContinueButton").GetComponent<Button>();
        returnButton_Pause = pauseScreen.Find("ReturnButton").GetComponent<Button>();
        restartButton_Pause = pauseScreen.Find("RestartButton").GetComponent<Button>();

        // Item counts are the Text children of the two item buttons.
        num_TimeStill = gameScreen.Find("TimeMode/TimeStillButton/Text").GetComponent<Text>();
        num_ContinuousLighting = gameScreen.Find("TimeMode/ContinuousLightingButton/Text").GetComponent<Text>();

        /*** 选关界面 ***/
        coinText_Choose = chooseScreen.Find("CoinText").GetComponent<Text>();
        coinButton_Choose = chooseScreen.Find("CoinButton").GetComponent<Button>();

        /*** 商店界面 ***/
        removeAdsButton = storeScreen.Find("RemoveAds/RemoveAdsButton").GetComponent<Button>();

        /*** 退出界面 ***/
        exitisyesButton = exitScreen.Find("Yes").GetComponent<Button>();
        exitisnoButton = exitScreen.Find("No").GetComponent<Button>();

        /*** 解锁界面 ***/
        unlockScreen = chooseScreen.Find("UnlockScreen");
        unlockisyesButton = unlockScreen.Find("Yes").GetComponent<Button>();
        unlockisnoButton = unlockScreen.Find("No").GetComponent<Button>();
        unlockNeedText = unlockScreen.Find("Need").GetComponent<Text>();
        unlockNowText = unlockScreen.Find("Now").GetComponent<Text>();

        dayShow1 = chooseScreen.Find("ChooseAnimal/DayShow1");
        dayShow2 = chooseScreen.Find("ChooseAnimal/DayShow2");        
        // getMoneyScreen and lookAdsButton are Buttons, and getMoneyText reads a Text from the
        // same LookAds/Button path, so that object has to carry both a Button and a Text.
        getMoneyScreen = settlementScreen.Find("GetMoneyScreen").GetComponent<Button>();
        lookAdsButton = settlementScreen.Find("GetMoneyScreen/LookAds/Button").GetComponent<Button>();
        getMoneyText = settlementScreen.Find("GetMoneyScreen/LookAds/Button").GetComponent<Text>();
        addMoneyText = settlementScreen.Find("AddMoneyInfo/Text").GetComponent<Text>();
        shareButton = settlementScreen.Find("Share/Button").GetComponent<Button>();
        outlineBoxButton = settlementScreen.Find("OutlineBox/Button").GetComponent<Button>();

        /*** 领取界面 ***/
        backButton_GetScreen = getScreen.Find("BackButton").GetComponent<Button>();
        getImage = getScreen.Find("Border/RawImage").GetComponent<RawImage>();
        getText = getScreen.Find("Text").GetComponent<Text>();
        // Each of these ad buttons lives on a different screen: choose, treasure box and death.
        lookAds = chooseScreen.Find("LookAds").GetComponent<Button>();
        lookAds_Lottery = treasureBoxScreen.Find("LookAds").GetComponent<Button>();
        lookAds_Revive = deathScreen.Find("LookAds").GetComponent<Button>();

        /*** 双倍确认界面 ***/
        lookAdsButton_ = confirmScreen.Find("LookAdsButton").GetComponent<Button>();
        dontLookAdsButton_ = confirmScreen.Find("DontLookAdsButton").GetComponent<Button>();
        // The delay mask is addressed by child index: child 0 is the blocker, child 1 the close
        // button and child 2 the loading text, so reordering those children breaks OpenSdkMask and
        // CloseSdkMask.
        closeSdkMask = sdkDelayMaskScreen.GetChild(1).GetComponent<Button>();
        showAdsLoad = sdkDelayMaskScreen.GetChild(2).GetComponent<Text>();

        /*** 信息飘字 ***/
        comboText = gameScreen.Find("EndlessMode/ComboText").GetComponent<Text>();
        
        // GameObject.Find searches the whole scene by name and finds only active objects, so
        // UIEffect must exist and be active when Awake runs; its child 0 becomes effect_Ripple
        // below.
        uiEffect = GameObject.Find("UIEffect").transform;
        animalInfo = chooseScreen.Find("Info");
        effect_Ripple = uiEffect.GetChild(0);
        settingButton_choose = chooseScreen.Find("SettingButton").GetComponent<Button>();
        timeModeInfo = gameScreen.Find("TimeMode/TimeLeftText/Text").GetComponent<Text>();
    }

    // Use this for initialization
    void Start()
    {
        /*** 响应事件 ***/
        // 主界面
        gameButton.onClick.AddListener(GameButtonEvent);
        settingButton.onClick.AddListener(SettingButtonEvent);
        
        // 选关界面
        settingButton_choose.onClick.AddListener(BackButtonEvent_Choose);

        // 设置界面
        closeButton_setting.onClick.AddListener(CloseButton_Setting_Event);      
        musicButton.onClick.AddListener(MusicButtonEvent);
        noiseButton.onClick.AddListener(NoiseButtonEvent);

        // 商店界面
        closeButton_store.onClick.AddListener(CloseButton_Store_Event);
        tsBuyButton.onClick.AddListener(TSBuyButtonEvent);
        clBuyButton.onClick.AddListener(CLBuyButtonEvent);

        // 选关界面
        leftAnimalButton.onClick.AddListener(LeftAnimalButtonEvent);
        rightAnimalButton.onClick.AddListener(RightAnimalButtonEvent);
        unlockisyesButton.onClick.AddListener(UnlockisyesEvent);
        unlockisnoButton.onClick.AddListener(UnlockisnoEvent);

        leftModeButton.onClick.AddListener(LeftModeButtonEvent);
        rightModeButton.onClick.AddListener(RightModeButtonEvent);

        startButton.onClick.AddListener(StartButtonEvent);

        easyModeButton.onClick.AddListener(EasyModeButtonEvent);
        mediumModeButton.onClick.AddListener(MediumModeButtonEvent);
        hardModeButton.onClick.AddListener(HardModeButtonEvent);
        startButton_whack_a_mole.onClick.AddListener(StartButton_whack_a_mole_Event);
        backButton_whack_a_mole.onClick.AddListener(BackButton_whack_a_mole_Event);

        // 在游戏界面
        pauseButton.onClick.AddListener(PauseButtonEvent);

        timeStillButton.onClick.AddListener(TimeStillButtonEvent);
        continuousLightingButton.onClick.AddListener(ContinuousLightingButtonEvent);

        // 结算界面
        reviveButton.onClick.AddListener(ReviveButtonEvent);

        continueButton.onClick.AddListener(ContinueButtonEvent);

        backButton.onClick.AddListener(BackButtonEvent);
        restartButton.onClick.AddListener(RestartButtonEvent);

        // 常驻界面
        coinButton.onClick.AddListener(OpenStoreEvent);

        // 宝箱界面
        treasureBoxButton.onClick.AddListener(TreasureBoxButtonEvent);
        returnButton_TBox.onClick.AddListener(ReturnButton_TBox_Event);

        lotteryButton.onClick.AddListener(LotteryButtonEvent);
        returnButton_EndLottery.onClick.AddListener(ReturnButton_EndLottery_Event);

        // 暂停界面
        continueButton_Pause.onClick.AddListener(ContinueButton_Pause_Event);
        returnButton_Pause.onClick.AddListener(ReturnButton_Pause_Event);
        restartButton_Pause.onClick.AddListener(RestartButton_Pause_Event);

        // 选关界面
        coinButton_Choose.onClick.AddListener(OpenStoreEvent);

        // 商店界面
        removeAdsButton.onClick.AddListener(RemoveAdsEvent);

        // 退出界面
        exitisyesButton.onClick.AddListener(ExitisyesEvent);
        exitisnoButton.onClick.AddListener(ExitisnoEvent);

        // 获得界面
        lookAdsButton.onClick.AddListener(LookAdsEvent);
        shareButton.onClick.AddListener(ShareEvent);
        outlineBoxButton.onClick.AddListener(OutlineBoxEvent);
        backButton_GetScreen.onClick.AddListener(BackButton_GetEvent);
        lookAds.onClick.AddListener(LookAdsEvent_Main_GetMoney);
        lookAds_Lottery.onClick.AddListener(LookAdsEvent_Lottery);
        lookAds_Revive.onClick.AddListener(LookAdsEvent_Revive);

        // 双倍确认界面
        lookAdsButton_.onClick.AddListener(LookAdsButton_Event);
        dontLookAdsButton_.onClick.AddListener(DontLookAdsButton_Event);

        // 广告延迟界面
        closeSdkMask.onClick.AddListener(CloseSdkMask);

        // 招财猫开屏界面
        getMoneyScreen.onClick.AddListener(GetMoneyScreen);

        // UpdatePanel runs on every PlayerData update and once now, so the texts show stored
        // values before the first change; OnDestroy removes this subscription again.
        PlayerData.Instance.updateEvent += UpdatePanel;
        UpdatePanel();
        // InitUI runs after UpdatePanel, so texts are filled before the opening layout is switched
        // on.
        InitUI();

        // The difficulty buttons start with Easy at full white and Medium and Hard dimmed to half
        // grey, the same look EasyModeButtonEvent gives.
        easyModeButton.GetComponent<Image>().color = new Color(1,1,1);
        mediumModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        hardModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        
    }

    // Update is called once per frame
    void Update()
    {        
    }

    /// <summary>
    /// The PlayerData singleton outlives this component, so without this removal its update event
    /// would keep calling UpdatePanel on destroyed UI objects.
    /// </summary>
    void OnDestroy()
    {
        PlayerData.Instance.updateEvent -= UpdatePanel;
    }

    /// <summary>
    /// Sets the opening layout: main screen, permanent strip and backdrop on, the other listed
    /// screens off. Screens not listed here, such as settlement, exit, get, confirm, mask and the
    /// teaching level, keep the active state they were saved with.
    /// </summary>
    void InitUI()
    {
        mainScreen.gameObject.SetActive(true);
        settingScreen.gameObject.SetActive(false);
        storeScreen.gameObject.SetActive(false);
        chooseScreen.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(false);
        deathScreen.gameObject.SetActive(false);
        settingScreen.gameObject.SetActive(false);
        permanentScreen.gameObject.SetActive(true);
        background.gameObject.SetActive(true);
        treasureBoxScreen.gameObject.SetActive(false);
        pauseScreen.gameObject.SetActive(false);
    }


    /// <summary>
    /// Rewrites the mode-dependent texts from PlayerData on each update event. Only the widgets of
    /// the current GameModeState are written, so another mode's widgets keep their last values
    /// until that mode is selected and an update fires. The coin totals and the double-payout texts
    /// are written for every mode.
    /// </summary>
    void UpdatePanel()
    {
        /*** 模式选择界面 ***/
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            // The mode label is the localized mode name, a line break and its introduction.
            modeText.text = LanguageData.Instance.TimeMode + "\n" + LanguageData.Instance.TimeModeIntroduce ;
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            modeText.text = LanguageData.Instance.EndlessMode + "\n" + LanguageData.Instance.EndlessModeIntroduce ;
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            modeText.text = LanguageData.Instance.SpeedinessMode + "\n" + LanguageData.Instance.SpeedinessModeIntroduce ;
        }

        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            // Time-mode level line reads Rank, a dash and Num_success, so 4 successes show as Rank
            // - 4.
            levelText_TimeMode.text = LanguageData.Instance.Rank + " - " + PlayerData.Instance.Num_success.ToString();
            timeLeftText_TimeMode.text = PlayerData.Instance.Time_left.ToString();

            // Positive infinity in Time_left marks a stopped clock; the check runs after the
            // number is written, so the Stop word replaces it.
            if (PlayerData.Instance.Time_left == Mathf.Infinity)
            {
                timeLeftText_TimeMode.text = LanguageData.Instance.Stop ;
            }


            num_TimeStill.text = PlayerData.Instance.Num_TimeStill.ToString();
            num_ContinuousLighting.text = PlayerData.Instance.Num_ContinuousLighting.ToString();
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            // Exp counts lit segments: Exp 2 lights exp1 and exp2 and darkens exp3 and exp4. A
            // value outside 0 to 4 matches no branch and leaves the bar as it was.
            if (PlayerData.Instance.Exp == 0)
            {
                exp1.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
                exp2.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
                exp3.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
                exp4.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
            }
            else if (PlayerData.Instance.Exp == 1)
            {
                exp1.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp2.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
                exp3.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
                exp4.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
            }
            else if (PlayerData.Instance.Exp == 2)
            {
                exp1.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp2.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp3.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
                exp4.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
            }
            else if (PlayerData.Instance.Exp == 3)
            {
                exp1.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp2.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp3.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp4.texture = Resources.Load<Texture>("Art/方块UI/进度条暗");
            }
            else if (PlayerData.Instance.Exp == 4)
            {
                exp1.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp2.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp3.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
                exp4.texture = Resources.Load<Texture>("Art/方块UI/进度条亮");
            }

            // The two labels show the current and the next level: at Level 7 they read Rank 7 and
            // Rank 8.
            level_Left_Text.text =  LanguageData.Instance.Rank + " " + PlayerData.Instance.Level.ToString();
            level_Right_Text.text = LanguageData.Instance.Rank + " " + (PlayerData.Instance.Level + 1).ToString();
            // num_Text shows Now_addmoney during endless play.
            num_Text.text = PlayerData.Instance.Now_addmoney.ToString();
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {           
            // The slider's maxValue is set by the difficulty handlers (15, 20 or 30), so a value
            // of 10 on Medium fills half the bar.
            progressSlider.value = PlayerData.Instance.Num_tap;
            timeLeftText_Whac_A_Mole.text = PlayerData.Instance.Time_left.ToString();
        }

        /*** 游戏结束界面 ***/      
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            bestText.text = LanguageData.Instance.Rank + " - " + PlayerData.Instance.Num_success.ToString();
            nowText_TimeAndEndless.text = LanguageData.Instance.Rank + " - " + PlayerData.Instance.Num_success.ToString();
            bestText_TimeAndEndless.text = LanguageData.Instance.Rank + " - " + PlayerData.Instance.Best_num_success_TimeMode.ToString();
            rewardCoinText_TimeAndEndless.text = PlayerData.Instance.Deserved_money.ToString();               
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            // Endless mode reports Level where time mode reports Num_success, compared against
            // Best_level_EndlessMode.
            bestText.text = LanguageData.Instance.Rank + " - " + PlayerData.Instance.Level;
            nowText_TimeAndEndless.text = LanguageData.Instance.Rank + " - " + PlayerData.Instance.Level.ToString();
            bestText_TimeAndEndless.text = LanguageData.Instance.Rank + " - " + PlayerData.Instance.Best_level_EndlessMode.ToString();
            rewardCoinText_TimeAndEndless.text = PlayerData.Instance.Deserved_money.ToString();
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            // Whac-a-mole settlement shows Best_time_Whac_A_Mole and the round's Deserved_money.
            bestText_Whac_A_Mole.text = PlayerData.Instance.Best_time_Whac_A_Mole.ToString();
            rewardCoinText_Whac_A_Mole.text = PlayerData.Instance.Deserved_money.ToString();       
        }
        // Both coin labels, on the permanent strip and on the choose screen, show the same
        // All_money.
        coinText.text = PlayerData.Instance.All_money.ToString();
        coinText_Choose.text = PlayerData.Instance.All_money.ToString();

        /*** 双倍界面 ***/
        getMoneyText.text =  LanguageData.Instance.Get + " " + PlayerData.Instance.Deserved_money.ToString() + "<size=30>   X2</size>";
        addMoneyText.text =  PlayerData.Instance.Deserved_money.ToString();
    }

    /// <summary>
    /// Called when a round ends. It saves first, then branches: whac-a-mole rounds go straight to
    /// settlement with the payout overlay, while time and endless rounds show the death screen and
    /// start the revive countdown, whose coroutine moves on to settlement by itself. Any other mode
    /// matches no branch and only the save happens.
    /// </summary>
    public void GameOver()
    {
        SaveManager.Instance.SaveData();

        if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            mainScreen.gameObject.SetActive(false);
            settingScreen.gameObject.SetActive(false);
            storeScreen.gameObject.SetActive(false);
            chooseScreen.gameObject.SetActive(false);
            gameScreen.gameObject.SetActive(false);
            deathScreen.gameObject.SetActive(false);
            settlementScreen.gameObject.SetActive(true);
            permanentScreen.gameObject.SetActive(true);

            // The payout overlay covers the settlement screen; coins are added only when it is
            // clicked.
            getMoneyScreen.gameObject.SetActive(true);
            Game.Instance.uiEffect.GetMoneyScreenEffect();

            background.gameObject.SetActive(true);
            treasureBoxScreen.gameObject.SetActive(false);
            pauseScreen.gameObject.SetActive(false);

            // Settlement children 2 and 3 are swapped per mode; the whac-a-mole path shows child 3
            // and writes Defeat or Victory into its child 1 Text.
            settlementScreen.GetChild(2).gameObject.SetActive(false);
            settlementScreen.GetChild(3).gameObject.SetActive(true);
            if (PlayerData.Instance.IsVictory == false)
            {
                settlementScreen.GetChild(3).GetChild(1).GetComponent<Text>().text = LanguageData.Instance.Defeat ;
                AudioManager.Instance.PromptAudioEvent("Defeat");

                // A loss reports the mission as failed with its reason string; a win reports the
                // time used instead.
                SendMessageToOther.Instance.MissionFailed("快点模式", "超时");
            }
            else if (PlayerData.Instance.IsVictory == true)
            {
                settlementScreen.GetChild(3).GetChild(1).GetComponent<Text>().text = LanguageData.Instance.Victory ;

                // Time used is 30 minus Time_left, because Whac_A_MoleStart_IE starts the clock at
                // 30: finishing with 12 left reports 18.
                SendMessageToOther.Instance.CustomMission("快点模式用时", (30 - PlayerData.Instance.Time_left).ToString());
            }
            
            // Interstitials are considered only once TimeManager.curTime passes 3600; Num_ad then
            // counts finished games, and every second one opens an interstitial and resets the
            // count to 0. This path has no inter_curTime condition.
            if(TimeManager.Instance.curTime > 3600)
            {
                PlayerData.Instance.Num_ad++;
                if (PlayerData.Instance.Num_ad >= 2)
                {
                    SendMessageToOther.Instance.OpenInterstitial();
                    PlayerData.Instance.Num_ad = 0;
                }
            }          
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.TimeMode || PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            mainScreen.gameObject.SetActive(false);
            settingScreen.gameObject.SetActive(false);
            storeScreen.gameObject.SetActive(false);
            chooseScreen.gameObject.SetActive(false);
            gameScreen.gameObject.SetActive(false);
            deathScreen.gameObject.SetActive(true);
            settlementScreen.gameObject.SetActive(false);
            permanentScreen.gameObject.SetActive(true);

            // The payout overlay is activated here already, under the death screen, so it is
            // waiting when the death screen gives way to settlement.
            getMoneyScreen.gameObject.SetActive(true);
            Game.Instance.uiEffect.DeathScreenEffect();

            background.gameObject.SetActive(false);
            treasureBoxScreen.gameObject.SetActive(false);
            pauseScreen.gameObject.SetActive(false);

            // The opposite of the whac-a-mole branch: child 2 shown, child 3 hidden.
            settlementScreen.GetChild(2).gameObject.SetActive(true);
            settlementScreen.GetChild(3).gameObject.SetActive(false);

            if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
            {
                SendMessageToOther.Instance.CustomMission("时间模式结束等级", PlayerData.Instance.Num_success.ToString());
            }
            else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
            {
                SendMessageToOther.Instance.CustomMission("无尽模式结束等级", PlayerData.Instance.Level.ToString());
            }

            // Started by name so ReviveButtonEvent, ContinueButtonEvent and ReviveWithAds can stop
            // it with StopCoroutine(string), which only stops coroutines started through the
            // string overload.
            StartCoroutine("ReviveSliderEvent");
        }
    }

    /// <summary>
    /// Drains the revive bar and, unless a revive or continue stops it first, moves on to
    /// settlement. WaitForSeconds(0.005f) resumes no sooner than the next frame, so each of the 420
    /// steps takes about one frame: 7 seconds at 60 fps, 14 at 30. The steps remove 8.4 in total, a
    /// little more than the starting 8. WaitForSeconds uses scaled time, so the countdown halts
    /// while Time.timeScale is 0.
    /// </summary>
    IEnumerator ReviveSliderEvent()
    {       
        reviveSlider.value = 8;
        for (int a = 0; a < 420; a++) //7秒
        {
            yield return new WaitForSeconds(0.005f);
            reviveSlider.value -= 0.02f;          
        }
        
        deathScreen.gameObject.SetActive(false);
        settlementScreen.gameObject.SetActive(true);
        background.gameObject.SetActive(true);

        // Same payout overlay and effect that ContinueButtonEvent shows when the player skips the
        // wait.
        getMoneyScreen.gameObject.SetActive(true);
        Game.Instance.uiEffect.GetMoneyScreenEffect();

        // Refilled so the next death starts with a full bar.
        reviveSlider.value = 8;
        if (TimeManager.Instance.curTime > 3600)
        {
            PlayerData.Instance.Num_ad++;
            // Here and in ContinueButtonEvent an interstitial also needs inter_curTime above 30
            // seconds, which is reset to 0 after one opens.
            if (PlayerData.Instance.Num_ad >= 2 && TimeManager.Instance.inter_curTime > 30f)
            {
                SendMessageToOther.Instance.OpenInterstitial();
                SendMessageToOther.Instance.CustomMission("插屏", string.Empty);
                PlayerData.Instance.Num_ad = 0;
                TimeManager.Instance.inter_curTime = 0f;
            }
        }
    }

    /// <summary>
    /// Opens the choose screen from the main menu. It restores the choose screen's children 0 to 2
    /// and hides child 3, the difficulty panel, sets the arrows for the current animal and mode,
    /// and starts browsing from the animal in use by copying AnimalSpecies into chooseAnimal.
    /// </summary>
    void GameButtonEvent()
    {
        Game.Instance.uiEffect.ChooseScreenEffect();

        AudioManager.Instance.UIAudioEvent("Normal");
        mainScreen.gameObject.SetActive(false);

        chooseScreen.GetChild(0).gameObject.SetActive(true);
        chooseScreen.GetChild(1).gameObject.SetActive(true);
        chooseScreen.GetChild(2).gameObject.SetActive(true);
        chooseScreen.GetChild(3).gameObject.SetActive(false);

        Game.Instance.animalController.AnimalFirstShowUI();
        // Sheep is treated as the first animal and Chameleon as the last, so only one arrow shows
        // at either end; the unlock sprite set here stays only if the ownership loop below doesn't
        // change it.
        if(PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
        {
            leftAnimalButton.gameObject.SetActive(false);
            rightAnimalButton.gameObject.SetActive(true);
            unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
        }
        else if(PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
        {
            leftAnimalButton.gameObject.SetActive(true);
            rightAnimalButton.gameObject.SetActive(false);
            unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
        }
        else
        {
            leftAnimalButton.gameObject.SetActive(true);
            rightAnimalButton.gameObject.SetActive(true);
            unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
        }       
        PlayerData.Instance.chooseAnimal = PlayerData.Instance.AnimalSpecies;

        // Modes are ordered TimeMode, EndlessMode, Whac_A_Mole, so TimeMode hides the left arrow
        // and Whac_A_Mole the right.
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            leftModeButton.gameObject.SetActive(false);
            rightModeButton.gameObject.SetActive(true);
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            leftModeButton.gameObject.SetActive(true);
            rightModeButton.gameObject.SetActive(false);
        }
        else
        {
            leftModeButton.gameObject.SetActive(true);
            rightModeButton.gameObject.SetActive(true);
        }

        chooseScreen.gameObject.SetActive(true);
        permanentScreen.gameObject.SetActive(false);

        ShowName();
        // Ownership check shared with the store-close and animal-arrow handlers: every
        // non-matching entry sets the locked sprite, and a match sets the unlocked sprite, makes
        // the animal current and stops. The sprite thus ends locked when chooseAnimal isn't owned,
        // and stays as set above when ownAnimal is empty.
        for (int a = 0; a < PlayerData.Instance.ownAnimal.Count; a++)
        {
            if (PlayerData.Instance.ownAnimal[a] == PlayerData.Instance.chooseAnimal)
            {
                PlayerData.Instance.AnimalSpecies = PlayerData.Instance.chooseAnimal;
                Game.Instance.animalController.ChangeAnimal();
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
                break;
            }
            else
            {
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/未解锁");
            }
        }
        // Only shown here; the mode arrows hide it for the other modes.
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            animalInfo.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Opens settings over whatever is on screen, using the current backdrop texture for its own
    /// child 0 background. The music and sound buttons get sprites from AudioManager's flags, and
    /// those sprites then serve as the toggle state that MusicButtonEvent and NoiseButtonEvent
    /// read.
    /// </summary>
    void SettingButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        settingScreen.GetChild(0).GetComponent<RawImage>().texture = background.GetComponent<RawImage>().texture;
        settingScreen.gameObject.SetActive(true);
        permanentScreen.gameObject.SetActive(false);
        // With music off, the background track is stopped again on opening settings.
        if (!AudioManager.Instance.hasMusic)
        {
            musicButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音乐关");      
            AudioManager.Instance.backgroundAudio.Stop();
        }
        else if(AudioManager.Instance.hasMusic)
        {
            musicButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音乐开");
        }
        if (!AudioManager.Instance.hasNoise)
        {
            noiseButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音效关");          
        }
        else if (AudioManager.Instance.hasNoise)
        {
            noiseButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音效开");
        }

        Game.Instance.uiEffect.SettingScreenEffect();
    }

    /// <summary>
    /// Leaves the choose screen for the main menu and brings back the permanent coin strip that the
    /// choose screen hides.
    /// </summary>
    void BackButtonEvent_Choose()
    {
        chooseScreen.gameObject.SetActive(false);
        mainScreen.gameObject.SetActive(true);
        permanentScreen.gameObject.SetActive(true);

        Game.Instance.uiEffect.MainScreenEffect();
    }

    /// <summary>
    /// The permanent strip returns only over the main menu, because the choose screen keeps it
    /// hidden; over other screens the strip keeps its current state.
    /// </summary>
    void CloseButton_Setting_Event()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        settingScreen.gameObject.SetActive(false);
        if (mainScreen.gameObject.activeSelf)
        {
            permanentScreen.gameObject.SetActive(true);
        }
        
    }

    /// <summary>
    /// The current sprite, not hasMusic, decides the toggle. The comparison is with the asset
    /// loaded from the same path, and Resources.Load returns the same cached object for an asset
    /// already loaded, so equality matches. A sprite that is neither asset toggles nothing, but the
    /// state is still saved. Turning music on restarts the Load track.
    /// </summary>
    void MusicButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if(musicButton.image.sprite == Resources.Load<Sprite>("Art/方块UI/音乐开"))
        {
            AudioManager.Instance.hasMusic = false;
            musicButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音乐关");
            AudioManager.Instance.backgroundAudio.Stop();
        }
        else if(musicButton.image.sprite == Resources.Load<Sprite>("Art/方块UI/音乐关"))
        {
            AudioManager.Instance.hasMusic = true;
            musicButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音乐开");
            AudioManager.Instance.BackgroundAudioEvent("Load");
        }
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// Same sprite-as-state toggle as MusicButtonEvent, for hasNoise; no audio is stopped or
    /// started here.
    /// </summary>
    void NoiseButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if (noiseButton.image.sprite == Resources.Load<Sprite>("Art/方块UI/音效开"))
        {
            AudioManager.Instance.hasNoise = false;
            noiseButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音效关");
        }
        else if(noiseButton.image.sprite == Resources.Load<Sprite>("Art/方块UI/音效关"))
        {
            AudioManager.Instance.hasNoise = true;
            noiseButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/音效开");
        }      
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// Closes the store and resumes what it interrupted. Every close adds 1 to Time_left; if that
    /// leaves it at 0 or above while the game screen is up, the round goes back to Start and the
    /// time controller resumes. Over the choose screen it replays the effect of the open panel. The
    /// ownership loop runs again, since the store's lottery can add animals, and InitAnimal resets
    /// the shown animal.
    /// </summary>
    void CloseButton_Store_Event()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        storeScreen.gameObject.SetActive(false);
        PlayerData.Instance.Time_left += 1;
        if (PlayerData.Instance.Time_left >= 0 && gameScreen.gameObject.activeSelf)
        {
            PlayerData.Instance.GameState = GameState.Start;
            Game.Instance.time_Controller.TimeLeftEvent();
        }

        if (chooseScreen.gameObject.activeSelf)
        {
            permanentScreen.gameObject.SetActive(false);
            // Child 3 of the choose screen is the whac-a-mole difficulty panel.
            if(chooseScreen.GetChild(3).gameObject.activeSelf)
            {
                Game.Instance.uiEffect.WAMScreenEffect();
            }
            else
            {
                Game.Instance.uiEffect.ChooseScreenEffect();
            }           
        }

        ShowName();
        for (int a = 0; a < PlayerData.Instance.ownAnimal.Count; a++)
        {
            if (PlayerData.Instance.ownAnimal[a] == PlayerData.Instance.chooseAnimal)
            {
                PlayerData.Instance.AnimalSpecies = PlayerData.Instance.chooseAnimal;
                Game.Instance.animalController.ChangeAnimal();
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
                break;
            }
            else
            {
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/未解锁");
            }
        }
        Game.Instance.animalController.InitAnimal();
    }

    /// <summary>
    /// One time-still item costs 20 coins; with 19 or fewer only the error sound plays and nothing
    /// changes. The purchase is saved at once.
    /// </summary>
    void TSBuyButtonEvent()
    {
        if (PlayerData.Instance.All_money >= 20)
        {
            PlayerData.Instance.All_money -= 20;
            PlayerData.Instance.Num_TimeStill++;
            SaveManager.Instance.SaveData();
            SendMessageToOther.Instance.CustomMission("购买时间道具", string.Empty);
            AudioManager.Instance.UIAudioEvent("Normal");
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
        }
    }

    /// <summary>
    /// Same 20-coin rule, for one continuous-lighting item.
    /// </summary>
    void CLBuyButtonEvent()
    {
        if (PlayerData.Instance.All_money >= 20)
        {
            PlayerData.Instance.All_money -= 20;
            PlayerData.Instance.Num_ContinuousLighting++;
            SaveManager.Instance.SaveData();
            SendMessageToOther.Instance.CustomMission("购买提示道具", string.Empty);
            AudioManager.Instance.UIAudioEvent("Normal");
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
        }
    }

    /// <summary>
    /// Steps chooseAnimal one enum value down. The arrow check runs on the value before the step:
    /// leaving Frog hides the left arrow, so the value just below Frog is the first, matching
    /// GameButtonEvent hiding it for Sheep. Browsing a locked animal changes only chooseAnimal;
    /// AnimalSpecies follows only when the new value is owned.
    /// </summary>
    public void LeftAnimalButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if(PlayerData.Instance.chooseAnimal == AnimalSpecies.Frog)
        {
            leftAnimalButton.gameObject.SetActive(false);
            rightAnimalButton.gameObject.SetActive(true);
        }
        else
        {
            leftAnimalButton.gameObject.SetActive(true);
            rightAnimalButton.gameObject.SetActive(true);
        }
        PlayerData.Instance.chooseAnimal--;
        ShowName();
        // Shows the browsed animal whether or not it is owned.
        Game.Instance.animalController.AnimalShowUI();
        for (int a = 0; a < PlayerData.Instance.ownAnimal.Count; a++)
        {
            if (PlayerData.Instance.ownAnimal[a] == PlayerData.Instance.chooseAnimal)
            {
                PlayerData.Instance.AnimalSpecies = PlayerData.Instance.chooseAnimal;
                Game.Instance.animalController.ChangeAnimal();
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
                break;
            }
            else
            {
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/未解锁");
            }
        }
        // Saves chooseAnimal and, when the browsed animal is owned, the new AnimalSpecies.
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// Mirror of the left step: leaving Fox hides the right arrow, so the value just above Fox is
    /// the last, as GameButtonEvent assumes for Chameleon.
    /// </summary>
    public void RightAnimalButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Fox)
        {
            leftAnimalButton.gameObject.SetActive(true);
            rightAnimalButton.gameObject.SetActive(false);
        }
        else
        {
            leftAnimalButton.gameObject.SetActive(true);
            rightAnimalButton.gameObject.SetActive(true);
        }
        PlayerData.Instance.chooseAnimal++;
        ShowName();
        Game.Instance.animalController.AnimalShowUI();
        for (int a = 0; a < PlayerData.Instance.ownAnimal.Count; a++)
        {
            if (PlayerData.Instance.ownAnimal[a] == PlayerData.Instance.chooseAnimal)
            {
                PlayerData.Instance.AnimalSpecies = PlayerData.Instance.chooseAnimal;
                Game.Instance.animalController.ChangeAnimal();
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
                break;
            }
            else
            {
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/未解锁");
            }
        }
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// Handles a press on the animal's unlock button. It fills the dialog's progress line by unlock
    /// route: share count for Dog, coin total for the five coin animals, draw count for Fox, blank
    /// for Deer and Chameleon; Sheep matches none and keeps the previous text. The button sprite
    /// then acts as the locked flag: locked opens the dialog, unlocked plays the animal's call.
    /// </summary>
    public void UnlockAnimalButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if(PlayerData.Instance.chooseAnimal == AnimalSpecies.Dog)
        {
            unlockNowText.text = LanguageData.Instance.Current + "     " + PlayerData.Instance.ShareTime;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Cow ||
                 PlayerData.Instance.chooseAnimal == AnimalSpecies.Rabbit ||
                 PlayerData.Instance.chooseAnimal == AnimalSpecies.Frog ||
                 PlayerData.Instance.chooseAnimal == AnimalSpecies.Hamster ||
                 PlayerData.Instance.chooseAnimal == AnimalSpecies.Cat)
        {
            unlockNowText.text = LanguageData.Instance.Current + "     " + PlayerData.Instance.All_money;
        }
        else if(PlayerData.Instance.chooseAnimal == AnimalSpecies.Fox)
        {
            unlockNowText.text = LanguageData.Instance.Current + "     " + PlayerData.Instance.SweepstakesTime;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Deer ||
                 PlayerData.Instance.chooseAnimal == AnimalSpecies.Chameleon)
        {
            unlockNowText.text = "     ";
        }

        if (unlockAnimalButton.image.sprite == Resources.Load<Sprite>("Art/方块UI/未解锁"))
        {
            unlockScreen.gameObject.SetActive(true);
        }
        else if(unlockAnimalButton.image.sprite == Resources.Load<Sprite>("Art/方块UI/解锁"))
        {
            // AnimalShowUI's result must carry an AnimalAnimatorController, since GetComponent
            // returns null otherwise and IsCall would throw.
            Game.Instance.animalController.AnimalShowUI().GetComponent<AnimalAnimatorController>().IsCall();

            AudioManager.Instance.AnimalAudioEvent("Interact");
        }
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// The left arrow steps one mode back and hides itself on reaching TimeMode. From TimeMode no
    /// branch matches and only the save runs. The mode button sprite and the animal info panel
    /// follow the new mode.
    /// </summary>
    public void LeftModeButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            leftModeButton.gameObject.SetActive(false);
            rightModeButton.gameObject.SetActive(true);
            PlayerData.Instance.GameModeState = GameModeState.TimeMode;
            unlockModeButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/选关/时间模式");
            animalInfo.gameObject.SetActive(true);
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            leftModeButton.gameObject.SetActive(true);
            rightModeButton.gameObject.SetActive(true);
            PlayerData.Instance.GameModeState = GameModeState.EndlessMode;
            unlockModeButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/选关/无尽模式");
            animalInfo.gameObject.SetActive(false);
        }
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// The right arrow steps one mode forward and hides itself on reaching Whac_A_Mole; from
    /// Whac_A_Mole only the save runs.
    /// </summary>
    public void RightModeButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            leftModeButton.gameObject.SetActive(true);
            rightModeButton.gameObject.SetActive(true);
            PlayerData.Instance.GameModeState = GameModeState.EndlessMode;
            unlockModeButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/选关/无尽模式");
            animalInfo.gameObject.SetActive(false);
        }
        else if(PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            leftModeButton.gameObject.SetActive(true);
            rightModeButton.gameObject.SetActive(false);
            PlayerData.Instance.GameModeState = GameModeState.Whac_A_Mole;
            unlockModeButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/选关/快点模式");
            animalInfo.gameObject.SetActive(false);
        }
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// Starts the selected mode. Time and endless modes run their tutorial when the isFirst flag is
    /// 1; otherwise they call GameStart and invoke the mode's start after 0.3 seconds. Both paths
    /// schedule ChangeStyle at 0.5 seconds. Whac_A_Mole doesn't start here: it swaps the choose
    /// panels for the difficulty panel, and StartButton_whack_a_mole_Event starts the round.
    /// </summary>
    void StartButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            if (PlayerData.Instance.isFirst_TimeMode == 1)
            {
                AudioManager.Instance.MusicEnd();
                TeachingLevel(1);
                effect_Ripple.gameObject.SetActive(false);
            }
            else
            {
                SendMessageToOther.Instance.CustomMission("时间模式次数", string.Empty);
                PlayerData.Instance.GameStart();
                // Invoke calls by method name, so renaming TimeModeStart or ChangeStyle without
                // changing these strings makes the call not happen; Unity only logs a message.
                Invoke("TimeModeStart", 0.3f);
                AudioManager.Instance.MusicEnd();

                effect_Ripple.gameObject.SetActive(false);
            }
            Invoke("ChangeStyle", 0.5f);
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            if (PlayerData.Instance.isFirst_EndlessMode == 1)
            {
                AudioManager.Instance.MusicEnd();
                TeachingLevel(2);
                effect_Ripple.gameObject.SetActive(false);
            }
            else
            {
                SendMessageToOther.Instance.CustomMission("无尽模式次数", string.Empty);
                PlayerData.Instance.GameStart();
                Invoke("EndlessModeStart", 0.3f);
                AudioManager.Instance.MusicEnd();

                effect_Ripple.gameObject.SetActive(false);
            }
            Invoke("ChangeStyle", 0.5f);
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            // Hides children 0 and 1 and the start button, shows the difficulty panel and hides
            // the back-to-menu button so the panel's own Back button is the way out.
            chooseScreen.GetChild(0).gameObject.SetActive(false);
            chooseScreen.GetChild(1).gameObject.SetActive(false);
            startButton.gameObject.SetActive(false);

            chooseScreen.GetChild(3).gameObject.SetActive(true);
            settingButton_choose.gameObject.SetActive(false);
            Game.Instance.uiEffect.WAMScreenEffect();
        }
    }

    /// <summary>
    /// Shows the game screen in countdown form: children 1 to 3, the three mode HUDs, are hidden
    /// while child 4 and the countdown text, child 5, are shown with 3. TimeModeStartIE then counts
    /// down and sets the play layout.
    /// </summary>
    void TimeModeStart()
    {
        pauseButton.gameObject.SetActive(true);

        chooseScreen.gameObject.SetActive(false);
        gameScreen.GetChild(1).gameObject.SetActive(false);
        gameScreen.GetChild(2).gameObject.SetActive(false);
        gameScreen.GetChild(3).gameObject.SetActive(false);
        gameScreen.GetChild(4).gameObject.SetActive(true);
        gameScreen.GetChild(5).gameObject.SetActive(true);
        gameScreen.GetChild(5).GetComponent<Text>().text = "3";
        background.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(true);
        permanentScreen.gameObject.SetActive(true);
        StartCoroutine(TimeModeStartIE());
    }

    /// <summary>
    /// Counts 3, 2, 1 with 0.7 seconds between steps, 2.1 seconds in all in scaled time, so a
    /// timeScale of 0 holds it. Countdown2 marks the last digit. It then hides the countdown
    /// children, shows child 1, the time-mode HUD, and starts the TimeMode music.
    /// </summary>
    IEnumerator TimeModeStartIE()
    {
        AudioManager.Instance.PromptAudioEvent("Countdown");
        yield return new WaitForSeconds(0.7f);
        AudioManager.Instance.PromptAudioEvent("Countdown");
        gameScreen.GetChild(5).GetComponent<Text>().text = "2";
        yield return new WaitForSeconds(0.7f);
        AudioManager.Instance.PromptAudioEvent("Countdown2");
        gameScreen.GetChild(5).GetComponent<Text>().text = "1";
        yield return new WaitForSeconds(0.7f);

        pauseButton.gameObject.SetActive(true);

        chooseScreen.gameObject.SetActive(false);
        gameScreen.GetChild(1).gameObject.SetActive(true);
        gameScreen.GetChild(2).gameObject.SetActive(false);
        gameScreen.GetChild(3).gameObject.SetActive(false);
        gameScreen.GetChild(4).gameObject.SetActive(false);
        gameScreen.GetChild(5).gameObject.SetActive(false);
        background.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(true);
        AudioManager.Instance.BackgroundAudioEvent("TimeMode");
    }
    /// <summary>
    /// No countdown: child 2, the endless HUD, appears at once, and children 4 and 5 are left as
    /// they are. Both revive paths reuse it for endless rounds.
    /// </summary>
    void EndlessModeStart()
    {
        pauseButton.gameObject.SetActive(true);

        chooseScreen.gameObject.SetActive(false);
        gameScreen.GetChild(1).gameObject.SetActive(false);
        gameScreen.GetChild(2).gameObject.SetActive(true);
        gameScreen.GetChild(3).gameObject.SetActive(false);
        background.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(true);
        permanentScreen.gameObject.SetActive(true);
        AudioManager.Instance.BackgroundAudioEvent("EndlessMode");
    }
    /// <summary>
    /// Reached only through Invoke by name from the start and restart handlers; same countdown
    /// layout as TimeModeStart.
    /// </summary>
    void Whac_A_MoleStart()
    {
        pauseButton.gameObject.SetActive(true);

        chooseScreen.gameObject.SetActive(false);
        gameScreen.GetChild(1).gameObject.SetActive(false);
        gameScreen.GetChild(2).gameObject.SetActive(false);
        gameScreen.GetChild(3).gameObject.SetActive(false);
        gameScreen.GetChild(4).gameObject.SetActive(true);
        gameScreen.GetChild(5).gameObject.SetActive(true);
        gameScreen.GetChild(5).GetComponent<Text>().text = "3";
        background.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(true);
        permanentScreen.gameObject.SetActive(true);
        StartCoroutine(Whac_A_MoleStart_IE());
    }



    /// <summary>
    /// Same 2.1-second countdown as time mode, then child 3, the whac-a-mole HUD, is shown.
    /// Time_left becomes 30 only after the countdown, and GameOver reports time used as 30 minus
    /// Time_left, so the two numbers must stay equal.
    /// </summary>
    IEnumerator Whac_A_MoleStart_IE()
    {
        AudioManager.Instance.PromptAudioEvent("Countdown");
        yield return new WaitForSeconds(0.7f);
        AudioManager.Instance.PromptAudioEvent("Countdown");
        gameScreen.GetChild(5).GetComponent<Text>().text = "2";
        yield return new WaitForSeconds(0.7f);
        AudioManager.Instance.PromptAudioEvent("Countdown2");
        gameScreen.GetChild(5).GetComponent<Text>().text = "1";
        yield return new WaitForSeconds(0.7f);

        pauseButton.gameObject.SetActive(true);

        chooseScreen.gameObject.SetActive(false);
        gameScreen.GetChild(1).gameObject.SetActive(false);
        gameScreen.GetChild(2).gameObject.SetActive(false);
        gameScreen.GetChild(3).gameObject.SetActive(true);
        gameScreen.GetChild(4).gameObject.SetActive(false);
        gameScreen.GetChild(5).gameObject.SetActive(false);
        background.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(true);
        AudioManager.Instance.BackgroundAudioEvent("Whac_A_Mole");

        PlayerData.Instance.Time_left = 30;
    }

    /// <summary>
    /// Loads the texture at PlayerData.UIBackgroundPath and puts it on the shared backdrop and on
    /// child 0 of the store, treasure box and pause screens so those follow the style; the path is
    /// evaluated once per assignment.
    /// </summary>
    void ChangeStyle()
    {
        background.GetComponent<RawImage>().texture = Resources.Load<Texture>(PlayerData.Instance.UIBackgroundPath());
        storeScreen.GetChild(0).GetComponent<RawImage>().texture = Resources.Load<Texture>(PlayerData.Instance.UIBackgroundPath());
        treasureBoxScreen.GetChild(0).GetComponent<RawImage>().texture = Resources.Load<Texture>(PlayerData.Instance.UIBackgroundPath());
        pauseScreen.GetChild(0).GetComponent<RawImage>().texture = Resources.Load<Texture>(PlayerData.Instance.UIBackgroundPath());
    }

    /// <summary>
    /// Selecting a difficulty brightens its button to white and dims the others to half grey. The
    /// cost label reads 5 for every difficulty, matching the 5 coins the start handlers take;
    /// difficulty changes only the tap target, here 15.
    /// </summary>
    void EasyModeButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        PlayerData.Instance.DifficultState = DifficultState.Easy;
        easyModeButton.GetComponent<Image>().color = new Color(1, 1, 1);
        mediumModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        hardModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);

        startButton_whack_a_mole.GetComponent<Text>().text = LanguageData.Instance.Consumption + " 5";
        progressSlider.maxValue = 15;
    }

    /// <summary>
    /// Medium sets a tap target of 20.
    /// </summary>
    void MediumModeButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        PlayerData.Instance.DifficultState = DifficultState.Medium;
        easyModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        mediumModeButton.GetComponent<Image>().color = new Color(1, 1, 1);
        hardModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);

        startButton_whack_a_mole.GetComponent<Text>().text = LanguageData.Instance.Consumption + " 5";
        progressSlider.maxValue = 20;
    }

    /// <summary>
    /// Hard sets a tap target of 30.
    /// </summary>
    void HardModeButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        PlayerData.Instance.DifficultState = DifficultState.Hard;
        easyModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        mediumModeButton.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
        hardModeButton.GetComponent<Image>().color = new Color(1, 1, 1);

        startButton_whack_a_mole.GetComponent<Text>().text = LanguageData.Instance.Consumption + " 5";
        progressSlider.maxValue = 30;
    }

    /// <summary>
    /// Fewer than 5 coins stops at the error sound. A first-time player gets tutorial 3 and still
    /// pays 5 coins. Otherwise each difficulty branch calls GameStart, schedules Whac_A_MoleStart
    /// after 0.3 seconds, takes 5 coins and reports the difficulty and a mission start; the coin
    /// checks inside the branches always hold after the guard above.
    /// </summary>
    void StartButton_whack_a_mole_Event()
    {
        if(PlayerData.Instance.All_money < 5)
        {
            AudioManager.Instance.UIAudioEvent("Error");
            return;
        }
        if(PlayerData.Instance.isFirst_Whac_A_Mole == 1)
        {
            AudioManager.Instance.MusicEnd();
            TeachingLevel(3);
            effect_Ripple.gameObject.SetActive(false);

            PlayerData.Instance.All_money -= 5;
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Normal");
            if (PlayerData.Instance.DifficultState == DifficultState.Easy && PlayerData.Instance.All_money >= 5)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("简单难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
            else if (PlayerData.Instance.DifficultState == DifficultState.Medium && PlayerData.Instance.All_money >= 5)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("中等难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
            else if (PlayerData.Instance.DifficultState == DifficultState.Hard && PlayerData.Instance.All_money >= 5)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("困难难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
            AudioManager.Instance.MusicEnd();

            effect_Ripple.gameObject.SetActive(false);
        }

        // Scheduled for both the tutorial and the normal start.
        Invoke("ChangeStyle", 0.5f);
    }
    /// <summary>
    /// Undoes StartButtonEvent's whac-a-mole branch: choose children 0 and 1, the start button and
    /// the back-to-menu button return and the difficulty panel closes.
    /// </summary>
    void BackButton_whack_a_mole_Event()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        chooseScreen.GetChild(0).gameObject.SetActive(true);
        chooseScreen.GetChild(1).gameObject.SetActive(true);
        startButton.gameObject.SetActive(true);

        chooseScreen.GetChild(3).gameObject.SetActive(false);

        settingButton_choose.gameObject.SetActive(true);

        Game.Instance.uiEffect.ChooseScreenEffect();
    }

    /// <summary>
    /// Run through Invoke from PauseButtonEvent; Invoke counts scaled time, so the 0.1-second delay
    /// passes while time still runs. In this class only ContinueButton_Pause_Event,
    /// ReturnButton_Pause_Event and the two mask close methods set timeScale back to 1.
    /// </summary>
    void Time_Scale()
    {
        Time.timeScale = 0;
    }

    /// <summary>
    /// Pausing works only while GameState is Start; in any other state the error sound plays. The
    /// pause screen effect runs in both cases.
    /// </summary>
    void PauseButtonEvent()
    {
        if (PlayerData.Instance.GameState == GameState.Start)
        {
            pauseScreen.gameObject.SetActive(true);
            PlayerData.Instance.GameState = GameState.Pause;
            AudioManager.Instance.UIAudioEvent("Normal");
            Invoke("Time_Scale", 0.1f);
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
        }

        Game.Instance.uiEffect.PauseScreenEffect();
    }
    /// <summary>
    /// With no time-still items left it refuses; this method doesn't change the count, it hands the
    /// use to prop_Tap.TimeStillE.
    /// </summary>
    void TimeStillButtonEvent()
    {
        if(PlayerData.Instance.Num_TimeStill <= 0)
        {
            AudioManager.Instance.UIAudioEvent("Error");
            return;
        }
        AudioManager.Instance.UIAudioEvent("Normal");
        Game.Instance.prop_Tap.TimeStillE();
    }

    /// <summary>
    /// Same check for continuous lighting, handing the use to prop_Tap.ContinuousLightingE.
    /// </summary>
    void ContinuousLightingButtonEvent()
    {
        if (PlayerData.Instance.Num_ContinuousLighting <= 0)
        {
            AudioManager.Instance.UIAudioEvent("Error");
            return;
        }
        AudioManager.Instance.UIAudioEvent("Normal");
        Game.Instance.prop_Tap.ContinuousLightingE();
    }

    /// <summary>
    /// Coin revive for 50 coins from the death screen of time and endless rounds. Time mode
    /// restarts with 10 seconds and the time HUD; endless mode resumes through EndlessModeStart.
    /// Either way the countdown coroutine is stopped by name, the sheep position reset, the bar
    /// refilled to 8 and 50 coins taken. With 49 or fewer only the error sound plays. ReviveWithAds
    /// repeats these steps without the charge.
    /// </summary>
    void ReviveButtonEvent()
    {
        if (PlayerData.Instance.All_money >= 50)
        {
            AudioManager.Instance.UIAudioEvent("Normal");

            gameScreen.gameObject.SetActive(true);
            deathScreen.gameObject.SetActive(false);

            Game.Instance.animalController.InitAnimal();
            if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
            {
                PlayerData.Instance.Time_left = 10;
                PlayerData.Instance.GameState = GameState.Start;
                Game.Instance.time_Controller.TimeLeftEvent();
                AudioManager.Instance.BackgroundAudioEvent("TimeMode");
                pauseButton.gameObject.SetActive(true);

                chooseScreen.gameObject.SetActive(false);
                gameScreen.GetChild(1).gameObject.SetActive(true);
                gameScreen.GetChild(2).gameObject.SetActive(false);
                gameScreen.GetChild(3).gameObject.SetActive(false);
                gameScreen.GetChild(4).gameObject.SetActive(false);
                gameScreen.GetChild(5).gameObject.SetActive(false);
                background.gameObject.SetActive(false);
                gameScreen.gameObject.SetActive(true);
            }
            else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
            {
                PlayerData.Instance.GameState = GameState.Start;
                Game.Instance.time_Controller.TimeLeftEvent();
                EndlessModeStart();
            }
            
            // Stopped by name because GameOver started it with the string overload; otherwise it
            // would still switch to settlement when the bar runs out.
            StopCoroutine("ReviveSliderEvent");

            //重新生成Sheep
            Game.Instance.initGame.ReviveSheepPos();

            gameScreen.gameObject.SetActive(true);
            deathScreen.gameObject.SetActive(false);

            reviveSlider.value = 8;

            PlayerData.Instance.All_money -= 50;
            SendMessageToOther.Instance.CustomMission("金币复活次数", string.Empty);
            // Runs last, after the screens, the sheep and the coins are set.
            Game.Instance.nowCell_Show.UseNowCellValue();
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
        }
    }

    /// <summary>
    /// Gives up the revive early: stops the countdown, refills the bar for the next death and shows
    /// settlement with the payout effect; the overlay itself was already activated by GameOver.
    /// </summary>
    void ContinueButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        deathScreen.gameObject.SetActive(false);
        settlementScreen.gameObject.SetActive(true);
        background.gameObject.SetActive(true);

        StopCoroutine("ReviveSliderEvent");
        reviveSlider.value = 8;

        if (TimeManager.Instance.curTime > 3600)
        {
            PlayerData.Instance.Num_ad++;
            if (PlayerData.Instance.Num_ad >= 2 && TimeManager.Instance.inter_curTime > 30f)
            {
                SendMessageToOther.Instance.OpenInterstitial();
                SendMessageToOther.Instance.CustomMission("插屏", string.Empty);
                PlayerData.Instance.Num_ad = 0;
                TimeManager.Instance.inter_curTime = 0f;
            }
        }

        Game.Instance.uiEffect.GetMoneyScreenEffect();
    }

    /// <summary>
    /// Returns from settlement to the choose screen with menu music, the ripple effect and a reset
    /// animal. Whac-a-mole rounds get the difficulty panel effect, and settingButton_choose is
    /// shown only for the other modes, since StartButtonEvent hid it when opening that panel.
    /// </summary>
    void BackButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        settlementScreen.gameObject.SetActive(false);
        chooseScreen.gameObject.SetActive(true);
        permanentScreen.gameObject.SetActive(false);
        Game.Instance.animalController.InitAnimal();
        AudioManager.Instance.BackgroundAudioEvent("Load");

        effect_Ripple.gameObject.SetActive(true);

        if (!PlayerData.Instance.GameModeState.Equals(GameModeState.Whac_A_Mole))
        {
            settingButton_choose.gameObject.SetActive(true);
            Game.Instance.uiEffect.ChooseScreenEffect();
        }
        else
        {
            Game.Instance.uiEffect.WAMScreenEffect();
        }        
    }

    /// <summary>
    /// Replays the same mode from settlement. Whac-a-mole needs 5 coins, checked first so nothing
    /// changes without them. GameStart runs before the mode branch; time mode then goes through
    /// TimeModeStart's countdown, endless mode restarts its music, and whac-a-mole calls GameStart
    /// again in its difficulty branch, takes 5 coins and schedules Whac_A_MoleStart after 0.3
    /// seconds.
    /// </summary>
    void RestartButtonEvent()
    {
        if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole && PlayerData.Instance.All_money < 5)
        {
            AudioManager.Instance.UIAudioEvent("Error");
            return;
        }
        AudioManager.Instance.UIAudioEvent("Normal");

        PlayerData.Instance.GameStart();

        gameScreen.gameObject.SetActive(true);
        settlementScreen.gameObject.SetActive(false);
        background.gameObject.SetActive(false);

        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            TimeModeStart();
            AudioManager.Instance.backgroundAudio.Stop();
            AudioManager.Instance.BackgroundAudioEvent("TimeMode");
        }
        else if(PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            AudioManager.Instance.backgroundAudio.Stop();
            AudioManager.Instance.BackgroundAudioEvent("EndlessMode");
        }
        else if(PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            AudioManager.Instance.backgroundAudio.Stop();
            AudioManager.Instance.BackgroundAudioEvent("Whac_A_Mole");

            if (PlayerData.Instance.DifficultState == DifficultState.Easy)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("简单难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
            else if (PlayerData.Instance.DifficultState == DifficultState.Medium)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("中等难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
            else if (PlayerData.Instance.DifficultState == DifficultState.Hard)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("困难难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }


        }

    }

    /// <summary>
    /// Opens the store from either coin button unless the round can't be interrupted: while playing
    /// with Time_left exactly 0, while the death screen is up, or while the countdown text (game
    /// screen child 5) is visible. Opening sets GameState to Pause; CloseButton_Store_Event sets it
    /// back to Start when the game screen is up.
    /// </summary>
    void OpenStoreEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        if (PlayerData.Instance.GameState == GameState.Start && PlayerData.Instance.Time_left == 0)
        {
            return;
        }

        if (deathScreen.gameObject.activeSelf == true)
        {
            return;
        }

        if (gameScreen.GetChild(5).gameObject.activeSelf)
        {
            return;
        }

        storeScreen.gameObject.SetActive(true);
        PlayerData.Instance.GameState = GameState.Pause;

        permanentScreen.gameObject.SetActive(true);
        Game.Instance.uiEffect.StoreScreenEffect();
    }

    /// <summary>
    /// Opens the store with none of OpenStoreEvent's guards and without touching the permanent
    /// strip.
    /// </summary>
    void OpenStoreEvent_Choose()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        storeScreen.gameObject.SetActive(true);
        PlayerData.Instance.GameState = GameState.Pause;
        Game.Instance.uiEffect.StoreScreenEffect();
    }

    /// <summary>
    /// Opens the lottery with the highlight on cell 0 and the other seven cells plain, the state
    /// FirstTwo starts from, since its first step moves the highlight from 0 to 1.
    /// </summary>
    void TreasureBoxButtonEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        treasureBoxScreen.gameObject.SetActive(true);
        cell_TBox.GetChild(0).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖选中");
        cell_TBox.GetChild(1).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(2).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(3).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(4).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(5).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(6).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(7).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        Game.Instance.uiEffect.TreasureBoxEffect();               
    }

    /// <summary>
    /// With unlock2share set, the store is closed too, which also reruns the ownership check for an
    /// animal just won.
    /// </summary>
    void ReturnButton_TBox_Event()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        treasureBoxScreen.gameObject.SetActive(false);

        if(unlock2share == true)
        {
            CloseButton_Store_Event();
            unlock2share = false;
        }
        Game.Instance.uiEffect.StoreScreenEffect();
    }

    /// <summary>
    /// A paid draw costs 100 coins. The save runs before the draw and the deduction, so the coin
    /// change and prize are written by the save at the end of EndLotteryEvent. Child 5 of the box
    /// screen is shown while the spin runs and hidden by EndLotteryEvent.
    /// </summary>
    void LotteryButtonEvent()
    {
        if (PlayerData.Instance.All_money >= 100)
        {
            AudioManager.Instance.UIAudioEvent("Normal");

            SaveManager.Instance.SaveData();
            Lottery();
            PlayerData.Instance.All_money -= 100;

            treasureBoxScreen.GetChild(5).gameObject.SetActive(true);
            SendMessageToOther.Instance.CustomMission("金币抽奖", string.Empty);
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
        }
    }

    /// <summary>
    /// Resets the cells, restores the box screen's children 1 to 4 and 7, and hides child 5 and
    /// child 6, the reward panel. The Fox award depends on SweepstakesTime being exactly 10, so it
    /// comes when the tenth draw's result is closed; draws paid by coins and by ads both count.
    /// </summary>
    void ReturnButton_EndLottery_Event()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        cell_TBox.GetChild(0).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖选中");
        cell_TBox.GetChild(1).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(2).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(3).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(4).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(5).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(6).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        cell_TBox.GetChild(7).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
        treasureBoxScreen.GetChild(1).gameObject.SetActive(true);
        treasureBoxScreen.GetChild(2).gameObject.SetActive(true);
        treasureBoxScreen.GetChild(3).gameObject.SetActive(true);
        treasureBoxScreen.GetChild(4).gameObject.SetActive(true);
        treasureBoxScreen.GetChild(5).gameObject.SetActive(false);
        treasureBoxScreen.GetChild(6).gameObject.SetActive(false);
        treasureBoxScreen.GetChild(7).gameObject.SetActive(true);

        if (PlayerData.Instance.SweepstakesTime == 10)
        {
            PlayerData.Instance.ownAnimal.Add(AnimalSpecies.Fox);
            SendMessageToOther.Instance.CustomMission("得到狐狸", string.Empty);
            GetEvent("动物", "狐狸");
        }
    }

    /// <summary>
    /// Resumes play and restores timeScale to 1, undoing Time_Scale.
    /// </summary>
    void ContinueButton_Pause_Event()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        pauseScreen.gameObject.SetActive(false);
        PlayerData.Instance.GameState = GameState.Start;
        Time.timeScale = 1;
    }

    /// <summary>
    /// Abandons the paused round for the choose screen and sets timeScale back to 1, so scaled-time
    /// coroutines on the menus run again. Whac-a-mole returns to the difficulty panel effect; other
    /// modes get the back-to-menu button and the choose effect.
    /// </summary>
    void ReturnButton_Pause_Event()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        AudioManager.Instance.MusicEnd();
        AudioManager.Instance.BackgroundAudioEvent("Load");

        background.gameObject.SetActive(true);
        pauseScreen.gameObject.SetActive(false);
        chooseScreen.gameObject.SetActive(true);
        gameScreen.gameObject.SetActive(false);
        permanentScreen.gameObject.SetActive(false);
        Time.timeScale = 1;

        effect_Ripple.gameObject.SetActive(true);

        if (!PlayerData.Instance.GameModeState.Equals(GameModeState.Whac_A_Mole))
        {
            settingButton_choose.gameObject.SetActive(true);
            Game.Instance.uiEffect.ChooseScreenEffect();
        }
        else
        {
            Game.Instance.uiEffect.WAMScreenEffect();
        }
    }

    /// <summary>
    /// Restarts from the pause menu. Whac-a-mole first needs 5 coins. TimeLeftEnd stops the time
    /// controller and the background volume goes to 0 before GameStart; the branches then follow
    /// RestartButtonEvent, except that time mode only calls TimeModeStart and the whac-a-mole
    /// branches re-check the 5 coins.
    /// </summary>
    void RestartButton_Pause_Event()
    {
        if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole && PlayerData.Instance.All_money < 5)
        {
            AudioManager.Instance.UIAudioEvent("Error");
            return;
        }
        Game.Instance.time_Controller.TimeLeftEnd();

        AudioManager.Instance.backgroundAudio.volume = 0;
        AudioManager.Instance.UIAudioEvent("Normal");
        pauseScreen.gameObject.SetActive(false);

        PlayerData.Instance.GameStart();        

        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            TimeModeStart();
        }
        else if(PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            AudioManager.Instance.backgroundAudio.Stop();
            AudioManager.Instance.BackgroundAudioEvent("EndlessMode");
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            if (PlayerData.Instance.DifficultState == DifficultState.Easy && PlayerData.Instance.All_money >= 5)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("简单难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
            else if (PlayerData.Instance.DifficultState == DifficultState.Medium && PlayerData.Instance.All_money >= 5)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("中等难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
            else if (PlayerData.Instance.DifficultState == DifficultState.Hard && PlayerData.Instance.All_money >= 5)
            {
                PlayerData.Instance.GameStart();
                Invoke("Whac_A_MoleStart", 0.3f);
                PlayerData.Instance.All_money -= 5;
                SendMessageToOther.Instance.CustomMission("困难难度", string.Empty);
                SendMessageToOther.Instance.MissionStart("快点模式");
            }
        }
    }

    /// <summary>
    /// Sends the remove-ads purchase request and covers the screen with the mask, which closes
    /// itself after 2 seconds.
    /// </summary>
    void RemoveAdsEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        SendMessageToOther.Instance.BuyRemoveAds();
        OpenSdkMask();
    }

    void ExitisyesEvent()
    {
        //退出游戏
        AudioManager.Instance.UIAudioEvent("Normal");
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }

    void ExitisnoEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        exitScreen.gameObject.SetActive(false);
    }

    /// <summary>
    /// Public so other scripts can show the exit confirmation; ExitisnoEvent hides it again.
    /// </summary>
    public void ExitEvent()
    {
        exitScreen.gameObject.SetActive(true);
    }

    /// <summary>
    /// Confirms the unlock dialog. The five coin animals cost 1000 coins: the animal is added, made
    /// current and announced, then the method saves and returns. Everything else falls through: Dog
    /// starts the share flow, Deer, Fox and Chameleon open the store and treasure box, and a coin
    /// animal with 999 coins or fewer, or Sheep, gets the error sound with no save.
    /// </summary>
    void UnlockisyesEvent()
    {
        if (PlayerData.Instance.All_money >= 1000)
        {
            if(PlayerData.Instance.chooseAnimal == AnimalSpecies.Cow ||
               PlayerData.Instance.chooseAnimal == AnimalSpecies.Rabbit ||
               PlayerData.Instance.chooseAnimal == AnimalSpecies.Frog ||
               PlayerData.Instance.chooseAnimal == AnimalSpecies.Hamster ||
               PlayerData.Instance.chooseAnimal == AnimalSpecies.Cat)
            {
                unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
                PlayerData.Instance.All_money -= 1000;
                PlayerData.Instance.ownAnimal.Add(PlayerData.Instance.chooseAnimal);
                PlayerData.Instance.AnimalSpecies = PlayerData.Instance.chooseAnimal;
                Game.Instance.animalController.ChangeAnimal();
                unlockScreen.gameObject.SetActive(false);
                if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Cow)
                {
                    SendMessageToOther.Instance.CustomMission("得到牛", string.Empty);
                    GetEvent("动物", "牛");
                }
                else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Rabbit)
                {
                    SendMessageToOther.Instance.CustomMission("得到兔子", string.Empty);
                    GetEvent("动物", "兔子");
                }
                else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Frog)
                {
                    SendMessageToOther.Instance.CustomMission("得到青蛙", string.Empty);
                    GetEvent("动物", "青蛙");
                }
                else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Hamster)
                {
                    SendMessageToOther.Instance.CustomMission("得到仓鼠", string.Empty);
                    GetEvent("动物", "仓鼠");
                }
                else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Cat)
                {
                    SendMessageToOther.Instance.CustomMission("得到猫", string.Empty);
                    GetEvent("动物", "猫");
                }
                AudioManager.Instance.UIAudioEvent("Normal");
                SaveManager.Instance.SaveData();
                return;
            }
        }
        // Dog is granted later, by ShareEvent_ on the fifth share, not here.
        if(PlayerData.Instance.chooseAnimal == AnimalSpecies.Dog)
        {
            ShareEvent();
            unlockScreen.gameObject.SetActive(false);
        }
        else if(PlayerData.Instance.chooseAnimal == AnimalSpecies.Deer ||
                PlayerData.Instance.chooseAnimal == AnimalSpecies.Fox ||
                PlayerData.Instance.chooseAnimal == AnimalSpecies.Chameleon)
        {
            // Marks that the box was opened from the unlock dialog, so ReturnButton_TBox_Event
            // also closes the store and refreshes the choose screen.
            unlock2share = true;
            OpenStoreEvent();
            TreasureBoxButtonEvent();
            unlockScreen.gameObject.SetActive(false);
            Game.Instance.uiEffect.TreasureBoxEffect();
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
            return;
        }
        AudioManager.Instance.UIAudioEvent("Normal");
        SaveManager.Instance.SaveData();
    }

    void UnlockisnoEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        unlockScreen.gameObject.SetActive(false);
    }

    /// <summary>
    /// now_ads is set to the double-payout tag before the rewarded video is requested; the other ad
    /// buttons set their own tags the same way. The mask then covers the screen for 2 seconds.
    /// </summary>
    void LookAdsEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        //播放广告
        PlayerData.Instance.now_ads = "双倍";
        SendMessageToOther.Instance.OpenRewardedVideo();
        SendMessageToOther.Instance.CustomMission("双倍广告", string.Empty);
        OpenSdkMask();
    }

    /// <summary>
    /// Only requests a share and logs it; the share count and rewards change in ShareEvent_.
    /// </summary>
    void ShareEvent()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        SendMessageToOther.Instance.Share();
        SendMessageToOther.Instance.CustomMission("分享", string.Empty);
    }

    /// <summary>
    /// Counts a share. The fifth share exactly adds Dog to ownAnimal, flips the unlock sprite and,
    /// if Dog is being browsed, makes it current; every other share shows the 50-coin popup.
    /// GetEvent only displays, and no coins are added in this method.
    /// </summary>
    public void ShareEvent_()
    {
        PlayerData.Instance.ShareTime++;
        if (PlayerData.Instance.ShareTime == 5)
        {
            PlayerData.Instance.ownAnimal.Add(AnimalSpecies.Dog);
            unlockAnimalButton.image.sprite = Resources.Load<Sprite>("Art/方块UI/解锁");
            if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Dog)
            {
                PlayerData.Instance.AnimalSpecies = AnimalSpecies.Dog;
                Game.Instance.animalController.ChangeAnimal();
                SendMessageToOther.Instance.CustomMission("得到狗", string.Empty);
            }
            GetEvent("动物", "狗");
        }
        else
        {
            GetEvent("方块", "50");
        }
    }

    /// <summary>
    /// Claims the timed gift when GiftTimeController allows: 100 coins, one more claim counted and
    /// a new target time. For claims 1 to 10 the wait is 3·n·(n+1) minutes, so claim 1 waits 6
    /// minutes, claim 2 18, claim 3 36 and claim 10 330; from claim 11 on it is 270. The controller
    /// is stopped before the target changes and restarted after.
    /// </summary>
    void OutlineBoxEvent()
    {
        if(GiftTimeController.Instance.couldOpen == true)
        {
            PlayerData.Instance.num_getgift++;
            PlayerData.Instance.All_money += 100;
            GiftTimeController.Instance._StopGiftTime();
            if (PlayerData.Instance.num_getgift <= 10)
            {
                PlayerData.Instance.targetTime = System.DateTime.Now.AddMinutes(3 * PlayerData.Instance.num_getgift * (PlayerData.Instance.num_getgift + 1));
            }
            else
            {
                PlayerData.Instance.targetTime = System.DateTime.Now.AddMinutes(270);
            }
            
            GetEvent("方块", "100");
            SendMessageToOther.Instance.CustomMission("领取时间礼盒", string.Empty);
            GiftTimeController.Instance._GiftTimeController();
            AudioManager.Instance.UIAudioEvent("Normal");
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
        }
    }

    /// <summary>
    /// Hides the reward popup only; nothing else changes.
    /// </summary>
    void BackButton_GetEvent()
    {
        getScreen.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the reward popup. str picks the kind: 方块 for a coin amount given in str1, 动物 for an
    /// animal whose key string in str1 picks its localized name. An unmatched animal key sets the
    /// image but leaves the previous text, and any other kind only plays the sound and opens the
    /// popup.
    /// </summary>
    public void GetEvent(string str, string str1)
    {
        AudioManager.Instance.UIAudioEvent("Get");
        getScreen.gameObject.SetActive(true);
        if(str == "方块")
        {
            getImage.texture = Resources.Load<Texture>("Art/方块UI/分享获得方块");
            getText.text = LanguageData.Instance.Get + " " + str1 + " " + LanguageData.Instance.Money;
        }
        else if (str == "动物")
        {
            getImage.texture = Resources.Load<Texture>("Art/方块UI/抽奖/皮肤");
            if(str1 == "羊")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Sheep;
            }
            else if (str1 == "狗")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Dog;
            }
            else if(str1 == "牛")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Cow;
            }
            else if(str1 == "兔子")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Rabbit;
            }
            else if(str1 == "鹿")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Deer;
            }
            else if(str1 == "青蛙")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Frog;
            }
            else if (str1 == "仓鼠")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Hamster;
            }
            else if (str1 == "猫")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Cat;
            }
            else if (str1 == "狐狸")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Fox;
            }
            else if (str1 == "变色龙")
            {
                getText.text = LanguageData.Instance.Get + " " + LanguageData.Instance.Chameleon;
            }
        }
    }

    /// <summary>
    /// Only opens the confirmation; the video is requested from LookAdsButton_Event.
    /// </summary>
    void LookAdsEvent_Main_GetMoney()
    {
        confirmScreen.gameObject.SetActive(true);
    }

    /// <summary>
    /// Confirm step for the choose screen's ad: tags the request with the add-money reward, asks
    /// for the video and covers the screen with the mask.
    /// </summary>
    void LookAdsButton_Event()
    {
        //播放广告
        PlayerData.Instance.now_ads = "加钱";
        SendMessageToOther.Instance.OpenRewardedVideo();
        SendMessageToOther.Instance.CustomMission("加钱广告", string.Empty);

        OpenSdkMask();
    }

    public void DontLookAdsButton_Event()
    {
        confirmScreen.gameObject.SetActive(false);
    }

    /// <summary>
    /// The ad draw is allowed once GiftTimeController.fiveMinute has run down to 0 or below; before
    /// that only the error sound plays.
    /// </summary>
    void LookAdsEvent_Lottery()
    {
        if (GiftTimeController.Instance.fiveMinute <= 0f)
        {
            PlayerData.Instance.now_ads = "抽奖";
            SendMessageToOther.Instance.OpenRewardedVideo();
            SendMessageToOther.Instance.CustomMission("抽奖广告", string.Empty);
            OpenSdkMask();
            AudioManager.Instance.UIAudioEvent("Normal");
        }
        else
        {
            AudioManager.Instance.UIAudioEvent("Error");
        }
        
    }

    /// <summary>
    /// Freezes time after opening the mask. WaitForSeconds runs on scaled time, so this also halts
    /// the revive countdown and the mask's 2-second auto-close; they wait until something restores
    /// timeScale, and both mask close methods set it back to 1.
    /// </summary>
    void LookAdsEvent_Revive()
    {
        PlayerData.Instance.now_ads = "复活";
        SendMessageToOther.Instance.OpenRewardedVideo();
        OpenSdkMask();

        Time.timeScale = 0;
    }

    /// <summary>
    /// Ad-paid draw: same flow as LotteryButtonEvent without the 100-coin charge, and it also
    /// raises SweepstakesTime through Lottery.
    /// </summary>
    public void LotteryWithAds()
    {
        SaveManager.Instance.SaveData();
        Lottery();
        treasureBoxScreen.GetChild(5).gameObject.SetActive(true);
        SendMessageToOther.Instance.CustomMission("广告抽奖", string.Empty);
    }

    /// <summary>
    /// Ad-paid counterpart of ReviveButtonEvent: same screen and state restore, no coin charge and
    /// a different analytics key. It leaves timeScale as it is; the mask close methods set it back
    /// to 1.
    /// </summary>
    public void ReviveWithAds()
    {
        gameScreen.gameObject.SetActive(true);
        deathScreen.gameObject.SetActive(false);

        Game.Instance.animalController.InitAnimal();
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            PlayerData.Instance.Time_left = 10;
            PlayerData.Instance.GameState = GameState.Start;
            Game.Instance.time_Controller.TimeLeftEvent();
            AudioManager.Instance.BackgroundAudioEvent("TimeMode");
            pauseButton.gameObject.SetActive(true);

            chooseScreen.gameObject.SetActive(false);
            gameScreen.GetChild(1).gameObject.SetActive(true);
            gameScreen.GetChild(2).gameObject.SetActive(false);
            gameScreen.GetChild(3).gameObject.SetActive(false);
            gameScreen.GetChild(4).gameObject.SetActive(false);
            gameScreen.GetChild(5).gameObject.SetActive(false);
            background.gameObject.SetActive(false);
            gameScreen.gameObject.SetActive(true);
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            PlayerData.Instance.GameState = GameState.Start;
            Game.Instance.time_Controller.TimeLeftEvent();
            EndlessModeStart();
        }

        StopCoroutine("ReviveSliderEvent");

        //重新生成Sheep
        Game.Instance.initGame.ReviveSheepPos();

        gameScreen.gameObject.SetActive(true);
        deathScreen.gameObject.SetActive(false);

        reviveSlider.value = 8;
        SendMessageToOther.Instance.CustomMission("广告复活次数", string.Empty);
    }

    /// <summary>
    /// Shows the blocker without the close button or loading text and starts the 2-second
    /// auto-close by name, so CloseSdkMask can cancel it with StopCoroutine(string). The timer
    /// counts scaled time.
    /// </summary>
    public void OpenSdkMask()
    {
        sdkDelayMaskScreen.gameObject.SetActive(true);
        sdkDelayMaskScreen.GetChild(0).gameObject.SetActive(true);
        closeSdkMask.gameObject.SetActive(false);
        showAdsLoad.gameObject.SetActive(false);
        StartCoroutine("AutoCloseSdkMaskIE");
    }

    /// <summary>
    /// Variant with the close button and loading text shown and no timer, so the mask stays until
    /// CloseSdkMask runs.
    /// </summary>
    public void OpenSdkMaskAndShowText()
    {
        sdkDelayMaskScreen.gameObject.SetActive(true);
        sdkDelayMaskScreen.GetChild(0).gameObject.SetActive(true);
        closeSdkMask.gameObject.SetActive(true);
        showAdsLoad.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the mask and its parts, sets timeScale to 1 and cancels a pending auto-close.
    /// </summary>
    public void CloseSdkMask()
    {
        sdkDelayMaskScreen.gameObject.SetActive(false);
        sdkDelayMaskScreen.GetChild(0).gameObject.SetActive(false);
        closeSdkMask.gameObject.SetActive(false);
        showAdsLoad.gameObject.SetActive(false);
        Time.timeScale = 1;
        StopCoroutine("AutoCloseSdkMaskIE");
    }

    /// <summary>
    /// Same steps as CloseSdkMask, run by the auto-close timer.
    /// </summary>
    public void AutoCloseSdkMask()
    {
        sdkDelayMaskScreen.gameObject.SetActive(false);
        sdkDelayMaskScreen.GetChild(0).gameObject.SetActive(false);
        closeSdkMask.gameObject.SetActive(false);
        showAdsLoad.gameObject.SetActive(false);
        Time.timeScale = 1;
        StopCoroutine("AutoCloseSdkMaskIE");
    }

    /// <summary>
    /// Two scaled seconds, then the mask closes.
    /// </summary>
    IEnumerator AutoCloseSdkMaskIE()
    {
        yield return new WaitForSeconds(2);
        AutoCloseSdkMask();
    }

    /// <summary>
    /// Fades comboText to full alpha over 0.5 seconds at linear speed, then ComboTextShowEnd fades
    /// it to 0 over 1 second: 1.5 seconds in all.
    /// </summary>
    public void ComboTextShow()
    {
        comboText.DOFade(1, 0.5f).SetEase(Ease.Linear).OnComplete(ComboTextShowEnd);
    }

    void ComboTextShowEnd()
    {
        comboText.DOFade(0, 1);
    }

    /// <summary>
    /// Pays out the round: hides the overlay, so it can be clicked once per showing, shows the
    /// added-amount panel and adds Deserved_money to All_money. With 40 coins owned and 15 deserved
    /// the total becomes 55.
    /// </summary>
    public void GetMoneyScreen()
    {
        getMoneyScreen.gameObject.SetActive(false);
        addMoneyText.transform.parent.gameObject.SetActive(true);

        StartCoroutine("ActiveFalse");
        PlayerData.Instance.All_money += PlayerData.Instance.Deserved_money;

        Game.Instance.uiEffect.SettlementScreenEffect();
    }

    /// <summary>
    /// Hides the added-amount panel 1.5 scaled seconds after the payout.
    /// </summary>
    IEnumerator ActiveFalse()
    {
        yield return new WaitForSeconds(1.5f);
        addMoneyText.transform.parent.gameObject.SetActive(false);

    }

    /// <summary>
    /// Floats a label of '+' and the animal time controller's TimeLeft value: DOFade(0, 0) sets the
    /// alpha to 0 at once, then the coroutine fades it in over 0.5 seconds and out over 1.
    /// </summary>
    public void TimeModeInfo()
    {
        timeModeInfo.text = "+" + Game.Instance.animalTimeController.TimeLeft();
        timeModeInfo.DOFade(0, 0);
        StartCoroutine("TimeModeInfoIE");

    }

    IEnumerator TimeModeInfoIE()
    {
        timeModeInfo.DOFade(1, 0.5f);
        yield return new WaitForSeconds(0.5f);
        timeModeInfo.DOFade(0, 1);
    }

    /// <summary>
    /// Moves the lottery highlight: cell i gets the selected texture and cell j the plain one;
    /// every caller passes j as the cell that was lit, one behind i.
    /// </summary>
    void ChangeImage(int i, int j)
    {
        cell_TBox.GetChild(i).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖选中");
        cell_TBox.GetChild(j).GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/抽奖/抽奖未选中");
    }

    /// <summary>
    /// Counts the draw in SweepstakesTime before any animation, then starts the spin; the count
    /// feeds the Fox award check and the Fox progress text.
    /// </summary>
    void Lottery()
    {
        PlayerData.Instance.SweepstakesTime++;

        StartCoroutine(FirstTwo());
    }

    /// <summary>
    /// Two full laps over the eight cells, 16 steps 0.05 seconds apart, about 0.8 seconds, ending
    /// with the highlight back on cell 0 where EndLottery's final run starts. The four Lot sounds
    /// cycle in order.
    /// </summary>
    IEnumerator FirstTwo()
    {
        yield return new WaitForSeconds(0.05f);
        ChangeImage(1, 0);
        AudioManager.Instance.UIAudioEvent("Lot1");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(2, 1);
        AudioManager.Instance.UIAudioEvent("Lot2");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(3, 2);
        AudioManager.Instance.UIAudioEvent("Lot3");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(4, 3);
        AudioManager.Instance.UIAudioEvent("Lot4");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(5, 4);
        AudioManager.Instance.UIAudioEvent("Lot1");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(6, 5);
        AudioManager.Instance.UIAudioEvent("Lot2");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(7, 6);
        AudioManager.Instance.UIAudioEvent("Lot3");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(0, 7);
        AudioManager.Instance.UIAudioEvent("Lot4");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(1, 0);
        AudioManager.Instance.UIAudioEvent("Lot1");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(2, 1);
        AudioManager.Instance.UIAudioEvent("Lot2");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(3, 2);
        AudioManager.Instance.UIAudioEvent("Lot3");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(4, 3);
        AudioManager.Instance.UIAudioEvent("Lot4");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(5, 4);
        AudioManager.Instance.UIAudioEvent("Lot1");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(6, 5);
        AudioManager.Instance.UIAudioEvent("Lot2");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(7, 6);
        AudioManager.Instance.UIAudioEvent("Lot3");
        yield return new WaitForSeconds(0.05f);
        ChangeImage(0, 7);
        AudioManager.Instance.UIAudioEvent("Lot4");

        StartCoroutine(EndLottery());
    }

    IEnumerator EndLottery()
    {
        // Random.Range with int bounds excludes the upper bound, so num is 1 to 100, each 1
        // percent. Bands: 1–14 ten coins at cell 0 after a full lap, 15–28 twenty coins at cell 2,
        // 29–42 thirty at cell 3, 43–56 ten at cell 4, 57–70 seventy at cell 6, 71–82 a time-still
        // item at cell 1, 83–95 a continuous-lighting item at cell 5, 96–98 Deer and 99–100
        // Chameleon at cell 7. A roll of 50 lands in the fourth band.
        int num = Random.Range(1, 101);
        if (num <= 14)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(3, 2);
            AudioManager.Instance.UIAudioEvent("Lot3");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(4, 3);
            AudioManager.Instance.UIAudioEvent("Lot4");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(5, 4);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(6, 5);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(7, 6);
            AudioManager.Instance.UIAudioEvent("Lot3");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(0, 7);
            AudioManager.Instance.UIAudioEvent("Lot4");
            // EndLotteryEvent takes the reward slot as 1 to 8, so a lap ending on cell 0 is passed
            // as 8. The prize is granted right after this call, so it is already in PlayerData
            // during EndLotteryEvent's one-second wait.
            StartCoroutine(EndLotteryEvent(8));

            explainText.text = "10 " + LanguageData.Instance.Money ;
            PlayerData.Instance.All_money += 10;
        }
        else if (num <= 28)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            StartCoroutine(EndLotteryEvent(2));

            explainText.text = "20 " + LanguageData.Instance.Money ;
            PlayerData.Instance.All_money += 20;
        }
        else if (num <= 42)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(3, 2);
            AudioManager.Instance.UIAudioEvent("Lot3");
            StartCoroutine(EndLotteryEvent(3));

            explainText.text = "30 " + LanguageData.Instance.Money ;
            PlayerData.Instance.All_money += 30;
        }
        else if (num <= 56)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(3, 2);
            AudioManager.Instance.UIAudioEvent("Lot3");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(4, 3);
            AudioManager.Instance.UIAudioEvent("Lot4");
            StartCoroutine(EndLotteryEvent(4));

            explainText.text = "10 " + LanguageData.Instance.Money ;
            PlayerData.Instance.All_money += 10;
        }
        else if (num <= 70)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(3, 2);
            AudioManager.Instance.UIAudioEvent("Lot3");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(4, 3);
            AudioManager.Instance.UIAudioEvent("Lot4");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(5, 4);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(6, 5);
            AudioManager.Instance.UIAudioEvent("Lot2");
            StartCoroutine(EndLotteryEvent(6));

            explainText.text = "70 " + LanguageData.Instance.Money ;
            PlayerData.Instance.All_money += 70;
        }
        else if (num <= 82)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            StartCoroutine(EndLotteryEvent(1));

            // This band lands on cell 1 after a single step, the shortest final run.
            explainText.text = LanguageData.Instance.TimePause;
            PlayerData.Instance.Num_TimeStill++;
        }
        else if (num <= 95)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(3, 2);
            AudioManager.Instance.UIAudioEvent("Lot3");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(4, 3);
            AudioManager.Instance.UIAudioEvent("Lot4");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(5, 4);
            AudioManager.Instance.UIAudioEvent("Lot1");
            StartCoroutine(EndLotteryEvent(5));

            explainText.text = LanguageData.Instance.Tips ;
            PlayerData.Instance.Num_ContinuousLighting++;
        }
        else if (num <= 98)
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(3, 2);
            AudioManager.Instance.UIAudioEvent("Lot3");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(4, 3);
            AudioManager.Instance.UIAudioEvent("Lot4");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(5, 4);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(6, 5);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(7, 6);
            AudioManager.Instance.UIAudioEvent("Lot3");
            StartCoroutine(EndLotteryEvent(7));

            // An already-owned Deer turns into 1000 coins instead of a second Deer entry in
            // ownAnimal.
            bool temp = false;
            for (int i = 0; i < PlayerData.Instance.ownAnimal.Count; i++)
            {
                if (PlayerData.Instance.ownAnimal[i] == AnimalSpecies.Deer)
                {
                    temp = true;
                    break;
                }
            }
            if (temp == true)
            {
                explainText.text = "1000 " + LanguageData.Instance.Money ;
                PlayerData.Instance.All_money += 1000;
            }
            else
            {
                explainText.text = LanguageData.Instance.Deer;
                PlayerData.Instance.ownAnimal.Add(AnimalSpecies.Deer);

                SendMessageToOther.Instance.CustomMission("得到鹿", string.Empty);
            }
        }
        else
        {
            yield return new WaitForSeconds(0.1f);
            ChangeImage(1, 0);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(2, 1);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(3, 2);
            AudioManager.Instance.UIAudioEvent("Lot3");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(4, 3);
            AudioManager.Instance.UIAudioEvent("Lot4");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(5, 4);
            AudioManager.Instance.UIAudioEvent("Lot1");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(6, 5);
            AudioManager.Instance.UIAudioEvent("Lot2");
            yield return new WaitForSeconds(0.1f);
            ChangeImage(7, 6);
            AudioManager.Instance.UIAudioEvent("Lot3");
            StartCoroutine(EndLotteryEvent(7));

            // Same rule for Chameleon: owned already means 1000 coins instead.
            bool temp = false;
            for (int i = 0; i < PlayerData.Instance.ownAnimal.Count; i++)
            {
                if (PlayerData.Instance.ownAnimal[i] == AnimalSpecies.Chameleon)
                {
                    temp = true;
                    break;
                }
            }
            if (temp == true)
            {
                explainText.text = "1000 " + LanguageData.Instance.Money ;
                PlayerData.Instance.All_money += 1000;
            }
            else
            {
                //解锁变色龙
                explainText.text = LanguageData.Instance.Chameleon;
                PlayerData.Instance.ownAnimal.Add(AnimalSpecies.Chameleon);

                SendMessageToOther.Instance.CustomMission("得到变色龙", string.Empty);
            }
        }
    }

    /// <summary>
    /// After one second swaps the box's spin children for child 6, the reward panel, and within its
    /// first child shows only entry num − 1: num 3 shows entry 2 and num 8 entry 7. It then saves,
    /// which also stores the draw's cost, count and prize.
    /// </summary>
    IEnumerator EndLotteryEvent(int num)
    {
        yield return new WaitForSeconds(1f);
        treasureBoxScreen.GetChild(1).gameObject.SetActive(false);
        treasureBoxScreen.GetChild(2).gameObject.SetActive(false);
        treasureBoxScreen.GetChild(3).gameObject.SetActive(false);
        treasureBoxScreen.GetChild(4).gameObject.SetActive(false);
        treasureBoxScreen.GetChild(5).gameObject.SetActive(false);
        treasureBoxScreen.GetChild(6).gameObject.SetActive(true);
        treasureBoxScreen.GetChild(7).gameObject.SetActive(false);

        for (int a = 1; a < 9; a++)
        {
            if (a == num)
            {
                treasureBoxScreen.GetChild(6).GetChild(0).GetChild(a - 1).gameObject.SetActive(true);
            }
            else
            {
                treasureBoxScreen.GetChild(6).GetChild(0).GetChild(a - 1).gameObject.SetActive(false);
            }
        }
        AudioManager.Instance.UIAudioEvent("Get");

        // 保存信息
        SaveManager.Instance.SaveData();
    }

    /// <summary>
    /// Fills the choose screen for chooseAnimal: the name, the unlock requirement text used by the
    /// dialog, and the badge, which gets the day texture except for Hamster, Cat and Fox, which get
    /// the moon texture. Only Chameleon also shows the second badge. A value outside these ten
    /// leaves everything as it was.
    /// </summary>
    void ShowName()
    {
        if(PlayerData.Instance.chooseAnimal == AnimalSpecies.Sheep)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/白天");
            animalText.text = LanguageData.Instance.Sheep;
            unlockNeedText.text = LanguageData.Instance.SheepUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Dog)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/白天");
            animalText.text = LanguageData.Instance.Dog;
            unlockNeedText.text = LanguageData.Instance.DogUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Cow)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/白天");
            animalText.text = LanguageData.Instance.Cow;
            unlockNeedText.text = LanguageData.Instance.CowUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Rabbit)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/白天");
            animalText.text = LanguageData.Instance.Rabbit;
            unlockNeedText.text = LanguageData.Instance.RabbitUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Deer)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/白天");
            animalText.text = LanguageData.Instance.Deer;
            unlockNeedText.text = LanguageData.Instance.DeerUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Frog)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/白天");
            animalText.text = LanguageData.Instance.Frog;
            unlockNeedText.text = LanguageData.Instance.FrogUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Hamster)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/月亮");
            animalText.text = LanguageData.Instance.Hamster;
            unlockNeedText.text = LanguageData.Instance.HamsterUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Cat)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/月亮");
            animalText.text = LanguageData.Instance.Cat;
            unlockNeedText.text = LanguageData.Instance.CatUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Fox)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(false);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/月亮");
            animalText.text = LanguageData.Instance.Fox;
            unlockNeedText.text = LanguageData.Instance.FoxUnlock;
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Chameleon)
        {
            dayShow1.gameObject.SetActive(true);
            dayShow2.gameObject.SetActive(true);

            dayShow1.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/选关/白天");
            animalText.text = LanguageData.Instance.Chameleon;
            unlockNeedText.text = LanguageData.Instance.ChameleonUnlock;
        }
    }

    /// <summary>
    /// Starts tutorial i (1 time, 2 endless, 3 whac-a-mole) instead of a normal round. GameStart
    /// runs, then GameState is forced to Pause, so PauseButtonEvent refuses and no time controller
    /// is started here. Child i − 1 of teachingLevel holds the guide, and the matching HUD child of
    /// the game screen is shown.
    /// </summary>
    void TeachingLevel(int i)
    {
        PlayerData.Instance.GameStart();
        PlayerData.Instance.GameState = GameState.Pause;
        if(i == 1)
        {
            AudioManager.Instance.BackgroundAudioEvent("TimeMode");

            teachingLevel.GetChild(0).gameObject.SetActive(true);
            teachingLevel.GetChild(1).gameObject.SetActive(false);
            teachingLevel.GetChild(2).gameObject.SetActive(false);
            teachingLevel.gameObject.SetActive(true);

            chooseScreen.gameObject.SetActive(false);
            
            background.gameObject.SetActive(false);
            gameScreen.gameObject.SetActive(true);
            gameScreen.GetChild(1).gameObject.SetActive(true);
            gameScreen.GetChild(2).gameObject.SetActive(false);
            gameScreen.GetChild(3).gameObject.SetActive(false);

            pauseButton.gameObject.SetActive(true);
            permanentScreen.gameObject.SetActive(true);

            // The underscore string is passed as is to targetCell_Show.TargetTeachingLevel; its
            // format belongs to that receiver.
            Game.Instance.targetCell_Show.TargetTeachingLevel("0_0_0_0_1_0_0_0_0_0_0_0_0_0_0_0");

            // Five seconds and zero successes for the lesson; the real item counts are copied to
            // the temp_ fields before the lesson's counts, 1 time-still and 0 continuous-lighting,
            // replace them.
            PlayerData.Instance.Time_left = 5;
            PlayerData.Instance.Num_success = 0;
            PlayerData.Instance.temp_num_TimeStill = PlayerData.Instance.Num_TimeStill;
            PlayerData.Instance.temp_num_ContinuousLighting = PlayerData.Instance.Num_ContinuousLighting;

            PlayerData.Instance.Num_TimeStill = 1;
            PlayerData.Instance.Num_ContinuousLighting = 0;
        }
        else if(i == 2)
        {
            AudioManager.Instance.BackgroundAudioEvent("EndlessMode");

            teachingLevel.GetChild(0).gameObject.SetActive(false);
            teachingLevel.GetChild(1).gameObject.SetActive(true);
            teachingLevel.GetChild(2).gameObject.SetActive(false);
            teachingLevel.gameObject.SetActive(true);

            chooseScreen.gameObject.SetActive(false);

            background.gameObject.SetActive(false);
            gameScreen.gameObject.SetActive(true);
            gameScreen.GetChild(1).gameObject.SetActive(false);
            gameScreen.GetChild(2).gameObject.SetActive(true);
            gameScreen.GetChild(3).gameObject.SetActive(false);

            pauseButton.gameObject.SetActive(true);
            permanentScreen.gameObject.SetActive(true);

            Game.Instance.targetCell_Show.TargetTeachingLevel("0_0_0_0_1_0_0_0_0_0_0_0_0_0_0_0");

            // The endless tutorial sets only Time_use, to 2.
            PlayerData.Instance.Time_use = 2;
        }
        else if(i == 3)
        {
            AudioManager.Instance.BackgroundAudioEvent("Whac_A_Mole");

            teachingLevel.GetChild(0).gameObject.SetActive(false);
            teachingLevel.GetChild(1).gameObject.SetActive(false);
            teachingLevel.GetChild(2).gameObject.SetActive(true);
            teachingLevel.gameObject.SetActive(true);

            chooseScreen.gameObject.SetActive(false);

            background.gameObject.SetActive(false);
            gameScreen.gameObject.SetActive(true);
            gameScreen.GetChild(1).gameObject.SetActive(false);
            gameScreen.GetChild(2).gameObject.SetActive(false);
            gameScreen.GetChild(3).gameObject.SetActive(true);

            pauseButton.gameObject.SetActive(true);
            permanentScreen.gameObject.SetActive(true);

            // Easy and Medium share hint child 0 and one pattern; Hard gets hint child 1 and its
            // own pattern. Both set the 30-second clock that normal whac-a-mole rounds use.
            if ((PlayerData.Instance.DifficultState == DifficultState.Easy)||(PlayerData.Instance.DifficultState == DifficultState.Medium))
            {
                teachingLevel.GetChild(2).GetChild(0).gameObject.SetActive(true);
                teachingLevel.GetChild(2).GetChild(1).gameObject.SetActive(false);

                Game.Instance.nowCell_Show.NowTeachingLevel("0_0_0_0_0_0_0_0_1_0_0_0_0_0_0_0");

                PlayerData.Instance.Time_left = 30;
            }
            else if (PlayerData.Instance.DifficultState == DifficultState.Hard)
            {
                teachingLevel.GetChild(2).GetChild(0).gameObject.SetActive(false);
                teachingLevel.GetChild(2).GetChild(1).gameObject.SetActive(true);

                Game.Instance.nowCell_Show.NowTeachingLevel("0_0_0_0_0_0_0_0_0_0_0_0_1_0_0_0");

                PlayerData.Instance.Time_left = 30;
            }
        }
    }
}
