// The Game scene's UI: the screens NewUI finds by name and child index, the tutorials, the splash, the
// texts UILanguage fills, the objects UIEffect fades, and the developer panels.
using UnityEngine;
using UnityEngine.UI;

public static partial class GameScene
{
    /// <summary>
    /// Builds the whole canvas in one pass and hands it to game at the end. Each top-level Node
    /// under ui is one screen, and the numbered section comments give its child index under the
    /// canvas, so inserting, removing or moving a screen shifts every index after it. Many Texts
    /// and images are stored twice, in a UILanguage field and in a UIEffect field, by chained
    /// assignment or through the out parameters of StoreItem and Difficulty.
    /// </summary>
    static void BuildUI(Game game)
    {
        // canvas carries UILanguage now and NewUI only at the end of this method; its transform ui
        // is the parent of every screen below.
        var canvas = Node("Canvas");
        var ui = canvas.transform;
        var language = canvas.AddComponent<UILanguage>();
        // UIEffect and GiftTime are made without a parent argument, unlike the screens, which all
        // go under ui; they reach the UI only through the fields assigned below.
        var effect = Node("UIEffect").AddComponent<UIEffect>();
        Node("Effect_Ripple", effect.transform);
        var gift = Node("GiftTime").AddComponent<GiftTimeController>();

        // 0 main screen
        var main = Node("MainScreen", ui).transform;
        effect.mainScreen_1 = Picture("Title", main);
        // One Text goes to both effect.mainScreen_3 and language.name, and it is a child of the
        // Title picture, not of MainScreen.
        effect.mainScreen_3 = language.name = Label("Name", effect.mainScreen_1.transform);
        var gameButton = Button("GameButton", main);
        // UIEffect holds the GameButton's image, while UILanguage holds the label on it.
        effect.mainScreen_2 = gameButton.image;
        language.start = Label("Text", gameButton.transform);
        effect.mainScreen_4 = Button("SettingButton", main).image;

        // 1 settings
        var setting = Node("SettingScreen", ui, false).transform;
        // Background is the first child made under SettingScreen; BackgroundManager reads
        // setting.GetChild(0) as bg5 at the end, so any child put ahead of it would take its place
        // there.
        effect.settingScreen_1 = Picture("Background", setting);
        effect.settingScreen_2 = Button("CloseButton", setting).image;
        effect.settingScreen_3 = Button("MusicButton", setting).image;
        effect.settingScreen_4 = Button("NoiseButton", setting).image;

        // 2 store
        var store = Node("StoreScreen", ui, false).transform;
        // First child of StoreScreen, read back as bg2 through store.GetChild(0), so it must stay
        // first.
        effect.storeScreen_1_1 = Picture("Background", store);
        effect.storeScreen_1_2 = Button("CloseButton", store).image;
        // Each StoreItem call fills four UIEffect fields for one item: _N_1 panel, _N_2 text, _N_3
        // buy button image and _N_4 icon. N runs from 2 to 5 in the order TimeStill,
        // ContinuousLighting, TreasureBox, RemoveAds. The call returns the same Text it gives as
        // _N_2, which is bound to UILanguage here.
        language.timePause = StoreItem(store, "TimeStill", "TSBuyButton", out effect.storeScreen_2_1, out effect.storeScreen_2_2, out effect.storeScreen_2_3, out effect.storeScreen_2_4);
        language.tips = StoreItem(store, "ContinuousLighting", "CLBuyButton", out effect.storeScreen_3_1, out effect.storeScreen_3_2, out effect.storeScreen_3_3, out effect.storeScreen_3_4);
        language.luckyBox = StoreItem(store, "TreasureBox", "TBOpenButton", out effect.storeScreen_4_1, out effect.storeScreen_4_2, out effect.storeScreen_4_3, out effect.storeScreen_4_4);
        language.removeAds = StoreItem(store, "RemoveAds", "RemoveAdsButton", out effect.storeScreen_5_1, out effect.storeScreen_5_2, out effect.storeScreen_5_3, out effect.storeScreen_5_4);
        // The RemoveAds buy button's image is shared: UIEffect has it as storeScreen_5_3 and
        // UILanguage as removeAdsImage.
        language.removeAdsImage = effect.storeScreen_5_3;

        // 3 choose screen: 0 animal, 1 mode, 2 start, 3 Whac-a-Mole's difficulty
        var choose = Node("ChooseScreen", ui, false).transform;
        effect.chooseScreen = Group(choose);
        // ChooseAnimal and ChooseMode repeat one layout of LeftButton (passed false), RightButton,
        // an UnlockButton with its event component and a Text. Here UnlockButton is child 2 and
        // Text child 3, while in ChooseMode the two are swapped.
        var chooseAnimal = Node("ChooseAnimal", choose).transform;
        Button("LeftButton", chooseAnimal, false);
        Button("RightButton", chooseAnimal);
        Button("UnlockButton", chooseAnimal).gameObject.AddComponent<ChooseAnimalEvent>();
        Label("Text", chooseAnimal);
        // DayShow1 and DayShow2 each hold a Text, bound to dailyAnimal and nightAnimal; only
        // DayShow2 is passed false.
        language.dailyAnimal = Label("Text", Picture("DayShow1", chooseAnimal).transform);
        language.nightAnimal = Label("Text", Picture("DayShow2", chooseAnimal, false).transform);
        var chooseMode = Node("ChooseMode", choose).transform;
        Button("LeftButton", chooseMode, false);
        Button("RightButton", chooseMode);
        Label("Text", chooseMode);
        Button("UnlockButton", chooseMode).gameObject.AddComponent<ChooseModeEvent>();
        Label("Text", Button("StartButton", choose).transform);
        var wam = Node("Whack_a_Mole_Choose", choose, false).transform;
        // Difficulty returns the mode button, whose Group goes to UIEffect, and gives its Text and
        // Rule labels to UILanguage. For EasyModeButton these are language.easy and
        // language.easy1.
        effect.chooseScreen_wam_1 = Group(Difficulty(wam, "EasyModeButton", out language.easy, out language.easy1));
        effect.chooseScreen_wam_2 = Group(Difficulty(wam, "MediumModeButton", out language.medium, out language.medium1));
        effect.chooseScreen_wam_3 = Group(Difficulty(wam, "HardModeButton", out language.hard, out language.hard1));
        // Made with Node<Button> and then given a Text as its own graphic. GameObject.AddComponent
        // refuses a second graphic on one object and returns null, so no other graphic may be put
        // on this object first.
        var wamStart = Node<Button>("StartButton", wam);
        language.startWAM = wamStart.gameObject.AddComponent<Text>();
        effect.chooseScreen_wam_4 = Group(wamStart);
        Button("BackButton", wam);
        Label("CoinText", choose);
        Button("CoinButton", choose);
        var unlock = Node("UnlockScreen", choose, false).transform;
        language.unlockornot = Label("Text", unlock);
        language.unlockisyes = Label("Text", Button("Yes", unlock).transform);
        language.unlockisno = Label("Text", Button("No", unlock).transform);
        Label("Need", unlock).gameObject.AddComponent<NonBreakingSpaceTextComponent>();
        Label("Now", unlock);
        // This +50 is set as a fixed string and is not bound to UILanguage, as is the » on the
        // death screen's ContinueButton.
        Label("Text", Button("LookAds", choose).transform).text = "+50";
        Picture("Info", choose, false);
        Button("SettingButton", choose);

        // 4 game screen: 0 pause, 1 Time mode, 2 Endless mode, 3 Whac-a-Mole, 4 countdown mask, 5 countdown
        var gameScreen = Node("GameScreen", ui, false).transform;
        Button("PauseButton", gameScreen);
        var timeMode = Node("TimeMode", gameScreen, false).transform;
        Label("Text", Button("TimeStillButton", timeMode).transform);
        Label("Text", Button("ContinuousLightingButton", timeMode).transform);
        Label("LevelText", timeMode);
        // Colour (1, 1, 1, 0) is white with zero alpha, so this Text, and ComboText below, start
        // fully transparent.
        Label("Text", Label("TimeLeftText", timeMode).transform).color = new Color(1f, 1f, 1f, 0f);
        var endless = Node("EndlessMode", gameScreen, false).transform;
        Label("Level_Left_Text", endless);
        Label("Level_Right_Text", endless);
        Label("NumText", endless);
        var exp = Node("Exp", endless).transform;
        for (int i = 1; i <= 4; i++) Picture(i.ToString(), exp);
        Label("ComboText", endless).color = new Color(1f, 1f, 1f, 0f);
        var whac = Node("Whac_A_Mole", gameScreen, false).transform;
        Node<Slider>("ProgressSlider", whac).maxValue = 15;
        Label("TimeLeftText", whac);
        Picture("CountdownMask", gameScreen, false);
        Label("CountdownText", gameScreen, false);
        // Endless comes after CountdownText, so it is child 6 of GameScreen, past the indices the
        // section comment lists.
        Node("EXP", Node("Endless", gameScreen).transform);

        // 5 death screen
        var death = Node("DeathScreen", ui, false).transform;
        effect.deathScreen = Group(death);
        language.revive = Label("Text", death);
        Node<Slider>("ReviveSlider", death).maxValue = 8;
        Label("BestText", death);
        language.revive1 = Label("Text", Button("ReviveButton", death).transform);
        Label("Text", Button("ContinueButton", death).transform).text = "»";
        language.watchAdsToRevive = Label("Text", Button("LookAds", death).transform);

        // 6 settlement: 2 Time and Endless mode, 3 Whac-a-Mole (its child 1 the result)
        var settlement = Node("SettlementScreen", ui, false).transform;
        // Children of SettlementScreen in order: BackButton 0, RestartButton 1, Time&EndlessMode 2
        // and Whac_A_Mole 3, then GetMoneyScreen, AddMoneyInfo, Share and OutlineBox.
        var back = Button("BackButton", settlement);
        var restart = Button("RestartButton", settlement);
        language.restart = Label("Text", restart.transform);
        var timeAndEndless = Node("Time&EndlessMode", settlement).transform;
        Label("NowText", timeAndEndless);
        Label("BestText", timeAndEndless);
        var reward = Node("Reward", timeAndEndless).transform;
        language.reward = Label("Text", reward);
        Label("CoinText", reward);
        var whacResult = Node("Whac_A_Mole", settlement, false).transform;
        // BestText must stay first: ResultText is then child 1 of this Whac_A_Mole, the index the
        // section comment gives for the result.
        Label("BestText", whacResult);
        Label("ResultText", whacResult);
        var whacReward = Node("Reward", whacResult).transform;
        language.reward1 = Label("Text", whacReward);
        Label("CoinText", whacReward);
        // GetMoneyScreen is itself a Button. Its Coins and LookAds children each get a Group of
        // their own, besides the Group of the whole screen.
        var getMoney = Button("GetMoneyScreen", settlement);
        effect.getMoneyScreen = Group(getMoney);
        effect.getMoneyScreen_1 = Group(Picture("Coins", getMoney.transform));
        var lookAds = Node("LookAds", getMoney.transform).transform;
        effect.getMoneyScreen_2 = Group(lookAds);
        // Same pattern as Whac-a-Mole's StartButton: the Text is the button object's only graphic.
        Node<Button>("Button", lookAds).gameObject.AddComponent<Text>();
        Label("Text", Node("AddMoneyInfo", settlement, false).transform);
        var share = Node("Share", settlement).transform;
        language.share = Label("Text", share);
        Button("Button", share);
        var outline = Node("OutlineBox", settlement).transform;
        language.outlineBox = Label("Text", outline);
        // GiftTimeController, made outside the canvas, writes into this OutlineBox label and into
        // FreeDrawTime on the lottery box.
        gift.text = Label("Text", Button("Button", outline).transform);
        // These Groups are made only after every settlement child exists. They are numbered 1 to 6
        // from BackButton to OutlineBox, and GetMoneyScreen and AddMoneyInfo are not among them.
        effect.settlementScreen_1 = Group(back);
        effect.settlementScreen_2 = Group(restart);
        effect.settlementScreen_3 = Group(timeAndEndless);
        effect.settlementScreen_4 = Group(whacResult);
        effect.settlementScreen_5 = Group(share);
        effect.settlementScreen_6 = Group(outline);

        // 7 always on screen
        var permanent = Node("PermanentScreen", ui).transform;
        Label("CoinText", permanent);
        Button("CoinButton", permanent);

        // 8 lottery box: 1-4 the box, 5 the draw, 6 its reward, 7 the free draw's clock
        var box = Node("TreasureBoxScreen", ui, false).transform;
        // Background is the box's first child, read back as bg3 through box.GetChild(0).
        Picture("Background", box);
        var cells = Node("Cell", box).transform;
        for (int i = 0; i < 8; i++) Picture(i.ToString(), cells);
        effect.treasureBoxScreen_1 = Group(cells);
        var lottery = Button("LotteryButton", box);
        language.lottery = Label("Text", lottery.transform);
        effect.treasureBoxScreen_2 = Group(lottery);
        Button("ReturnButton", box);
        var freeDraw = Button("LookAds", box);
        language.watchAdsForLucky = Label("Text", freeDraw.transform);
        effect.treasureBoxScreen_3 = Group(freeDraw);
        Picture("Drawing", box, false);
        var rewardScreen = Node("RewardScreen", box, false).transform;
        var rewards = Node("Rewards", rewardScreen).transform;
        // The reward pictures become children of Rewards in array order, so 10 is child 0 and
        // Animal child 7.
        foreach (var name in new[] { "10", "20", "30", "10b", "TimeStill", "ContinuousLighting", "70", "Animal" }) Picture(name, rewards);
        Label("ExplainText", rewardScreen);
        Button("ReturnButton", rewardScreen);
        gift.text_Lottery = Label("FreeDrawTime", box);

        // 9 pause
        var pause = Node("PauseScreen", ui, false).transform;
        effect.pauseScreen = Group(pause);
        Picture("Background", pause);
        language.continueButton = Label("Text", Button("ContinueButton", pause).transform);
        language.returnButton = Label("Text", Button("ReturnButton", pause).transform);
        language.restartButton = Label("Text", Button("RestartButton", pause).transform);

        // 10 exit, 11 reward got, 12 the ad's confirmation, 13 the ad's wait
        var exit = Node("ExitScreen", ui, false).transform;
        language.exitornot = Label("Text", exit);
        language.exitisyes = Label("Text", Button("Yes", exit).transform);
        language.exitisno = Label("Text", Button("No", exit).transform);
        var get = Node("GetScreen", ui, false).transform;
        Button("BackButton", get);
        Picture("RawImage", Node("Border", get).transform);
        Label("Text", get);
        var confirm = Node("ConfirmScreen", ui, false).transform;
        language.watchAdsGetCube = Label("Text", confirm);
        language.watchAdsYes = Label("Text", Button("LookAdsButton", confirm).transform);
        language.watchAdsNo = Label("Text", Button("DontLookAdsButton", confirm).transform);
        var mask = Node("SDKDelayMaskScreen", ui, false).transform;
        Picture("Mask", mask, false);
        Button("CloseButton", mask, false);
        // In SDKDelayMaskScreen the mask, the close button and the failure Text are all passed
        // false.
        language.adsLoadingFailed = Label("Text", mask, false);

        // 14 tutorials: Time mode's seven steps, Endless mode's one, Whac-a-Mole's (easy and medium; hard)
        var teaching = Node("TeachingLevel", ui, false);
        var tutorial = teaching.AddComponent<TeachingLevelUI>();
        tutorial.game = game.transform;
        tutorial.storeScreen = store;
        var timeSteps = Node("TimeMode", teaching.transform).transform;
        tutorial.step1_TimeMode = Button("Step1", timeSteps);
        // Only Step1 of the Time mode is created without false; Steps 2 to 7 all pass it.
        tutorial.step2_TimeMode = Button("Step2", timeSteps, false);
        tutorial.step3_TimeMode = Button("Step3", timeSteps, false);
        tutorial.step4_TimeMode = Button("Step4", timeSteps, false);
        tutorial.step5_TimeMode = Button("Step5", timeSteps, false);
        tutorial.step6_TimeMode = Button("Step6", timeSteps, false);
        tutorial.step7_TimeMode = Button("Step7", timeSteps, false);
        tutorial.step1_EndlessMode = Button("Step1", Node("EndlessMode", teaching.transform).transform);
        var wamSteps = Node("Whac_A_Mole", teaching.transform).transform;
        tutorial.step1_Whac_A_Mole = Button("Step1", wamSteps);
        // step1_Whac_A_Mole1 is the Step1Hard button, used for the hard difficulty; Step1 above
        // serves easy and medium.
        tutorial.step1_Whac_A_Mole1 = Button("Step1Hard", wamSteps, false);

        // 15 background, 16 splash
        var background = Picture("UIBackground", ui);
        var backgrounds = background.gameObject.AddComponent<BackgroundManager>();
        backgrounds.bg1 = background.transform;
        // Each GetChild(0) returns the first child made under that screen, which is the Background
        // picture for StoreScreen, TreasureBoxScreen and SettingScreen.
        backgrounds.bg2 = store.GetChild(0);
        backgrounds.bg3 = box.GetChild(0);
        backgrounds.bg4 = pause.GetChild(0);
        backgrounds.bg5 = setting.GetChild(0);
        // Loading is the last child of the canvas, number 16. The Loading component gets the
        // picture itself and a Splash child passed false.
        var loading = Picture("Loading", ui);
        var splash = loading.gameObject.AddComponent<Loading>();
        splash.rawImage = loading;
        splash.trans = Picture("Splash", loading.transform, false).transform;

        // Hands the canvas, its NewUI and the UIEffect to game; NewUI is added only now, after
        // every screen is in place.
        game.ui = ui;
        game.newUI = canvas.AddComponent<NewUI>();
        game.uiEffect = effect;
    }

    /// <summary>
    /// Builds one store item under store: a picture named name with the children Text, the buy
    /// button and Icon, in that order. The returned Text is the same object as the out text, so a
    /// caller can bind it to both UILanguage and UIEffect in one line.
    /// </summary>
    static Text StoreItem(Transform store, string name, string buttonName, out RawImage panel, out Text text, out Image button, out RawImage icon)
    {
        panel = Picture(name, store);
        text = Label("Text", panel.transform);
        button = Button(buttonName, panel.transform).image;
        icon = Picture("Icon", panel.transform);
        return text;
    }

    /// <summary>
    /// Builds a difficulty button with a Text child and a Rule child, returns the button and hands
    /// out both labels.
    /// </summary>
    static Button Difficulty(Transform parent, string name, out Text title, out Text rule)
    {
        var button = Button(name, parent);
        title = Label("Text", button.transform);
        rule = Label("Rule", button.transform);
        return button;
    }

    /// <summary>
    /// Made without a parent argument, so it sits outside the canvas; its three labels Text1 to
    /// Text3 are its children, and the caller gets the component.
    /// </summary>
    static Debugging BuildDebugging()
    {
        var debugging = Node("Debugging").AddComponent<Debugging>();
        debugging.text_1 = Label("Text1", debugging.transform);
        debugging.text_2 = Label("Text2", debugging.transform);
        debugging.text_3 = Label("Text3", debugging.transform);
        return debugging;
    }

    /// <summary>
    /// Made without a parent argument. Its six buttons go under it, each stored in the matching
    /// SDKTest field, and nothing is returned.
    /// </summary>
    static void BuildSdkTest()
    {
        var panel = Node("SDKTest").AddComponent<SDKTest>();
        panel.openBanner = Button("OpenBanner", panel.transform);
        panel.closeBanner = Button("CloseBanner", panel.transform);
        panel.openVideo = Button("OpenVideo", panel.transform);
        panel.openInter = Button("OpenInter", panel.transform);
        panel.removeAds = Button("RemoveAds", panel.transform);
        panel.share = Button("Share", panel.transform);
    }
}
