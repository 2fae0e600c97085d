/*
 * Drives whole starts of the Game scene through Run and Player as a user would: clicks on Canvas
 * paths, swipes, key presses and waits in seconds, then reads texts, sprites, shown flags,
 * PlayerData, AudioManager and prefs. Most tests begin with a new Run whose optional seed writes
 * prefs before the start, and the settings test starts again on run.Prefs to check that a change
 * was saved. ToSettlement is shared set-up that plays an Endless round to its settlement screen.
 * The last test also loads the SliceTest and MusicTest scenes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void StartShowsTheSplashThenTheMainScreenWithCoinsMusicAndTheBanner()
    {
        // The start is driven through Host and Player directly, not Run, whose constructor would
        // wait five seconds before the first check.
        Host.Reset();
        new Player("Game", null, SystemLanguage.English);
        Host.RunSeconds(1f);
        Assert.True(Run.Shown("Loading/Splash"));
        Host.RunSeconds(4.5f);
        // After 5.5 seconds in all the Loading object no longer exists, so At returns null for it.
        Assert.Null(Run.At("Loading"));
        Assert.True(Run.Shown("MainScreen"));
        Assert.Equal("Flip the Blocks", Run.Text("MainScreen/Title/Name"));
        Assert.Equal("Start", Run.Text("MainScreen/GameButton/Text"));
        Assert.Equal("50", Run.Text("PermanentScreen/CoinText"));
        Assert.True(AudioManager.Instance.backgroundAudio.isPlaying);
        Assert.Equal("Audio/音效/BGM_001", AudioManager.Instance.backgroundAudio.clip.name);
        Assert.Contains("_OpenBanner", NativeSdk.Calls);

        // A second start in Simplified Chinese shows the title and start button in that language.
        new Run(language: SystemLanguage.ChineseSimplified);
        Assert.Equal("翻转方块", Run.Text("MainScreen/Title/Name"));
        Assert.Equal("开始", Run.Text("MainScreen/GameButton/Text"));
    }

    [Fact]
    public void EveryScriptTheSceneHoldsLivesInAFileOfItsName()
    {
        new Run();
        var files = Directory.GetFiles(Path.Combine(Root(), "src"), "*.cs", SearchOption.AllDirectories).Select(Path.GetFileNameWithoutExtension);
        // Only MonoBehaviour types from the assembly holding NewUI count, so engine components
        // such as AudioSource are left out; Distinct keeps each name once.
        var scripts = Host.Objects().SelectMany(go => go.GetComponents<MonoBehaviour>()).Select(b => b.GetType())
            .Where(t => t.Assembly == typeof(NewUI).Assembly).Select(t => t.Name).Distinct();
        Assert.Empty(scripts.Except(files));
    }

    /// <summary>
    /// CallerFilePath fills in this source file's path at compile time; two levels up from
    /// tests/Game.Tests is the folder holding src.
    /// </summary>
    static string Root([CallerFilePath] string file = "") { return Path.Combine(Path.GetDirectoryName(file), "..", ".."); }

    [Fact]
    public void SettingsTurnMusicAndSoundOffAndTheNextStartKeepsThem()
    {
        var run = new Run();
        run.Click("MainScreen/SettingButton");
        Assert.Equal("Art/方块UI/音乐开", Run.Sprite("SettingScreen/MusicButton"));
        // Music and sound are turned off one after the other, and each button's sprite follows its
        // own setting.
        run.Click("SettingScreen/MusicButton");
        run.Click("SettingScreen/NoiseButton");
        Assert.Equal("Art/方块UI/音乐关", Run.Sprite("SettingScreen/MusicButton"));
        Assert.Equal("Art/方块UI/音效关", Run.Sprite("SettingScreen/NoiseButton"));
        Assert.False(AudioManager.Instance.backgroundAudio.isPlaying);
        run.Click("SettingScreen/CloseButton");
        Assert.False(Run.Shown("SettingScreen"));

        // A new start on the same prefs file keeps the music off, and clicking the button turns it
        // back on.
        run = new Run(run.Prefs);
        Assert.False(AudioManager.Instance.backgroundAudio.isPlaying);
        run.Click("MainScreen/SettingButton");
        Assert.Equal("Art/方块UI/音乐关", Run.Sprite("SettingScreen/MusicButton"));
        run.Click("SettingScreen/MusicButton");
        Assert.True(AudioManager.Instance.backgroundAudio.isPlaying);
        run.NoErrors();
    }

    [Fact]
    public void StoreSellsPropsForTwentyCoinsAndRefusesWithTooFew()
    {
        var run = new Run(seed: () => PlayerPrefs.SetInt("金钱", 45));
        run.Click("PermanentScreen/CoinButton");
        // The seed gives 45 coins; two purchases at 20 each leave 5.
        run.Click("StoreScreen/TimeStill/TSBuyButton");
        run.Click("StoreScreen/ContinuousLighting/CLBuyButton");
        Assert.Equal(5, PlayerData.Instance.All_money);
        Assert.Equal(1, PlayerData.Instance.Num_TimeStill);
        Assert.Equal(1, PlayerData.Instance.Num_ContinuousLighting);
        // A third purchase with 5 coins is refused: the count and coins stay, and the UI audio
        // plays the clip asserted next.
        run.Click("StoreScreen/TimeStill/TSBuyButton");
        Assert.Equal(5, PlayerData.Instance.All_money);
        Assert.Equal(1, PlayerData.Instance.Num_TimeStill);
        Assert.Equal("Audio/修改/不能点击", AudioManager.Instance.uiAudio.clip.name);
        Assert.Equal("5", Run.Text("PermanentScreen/CoinText"));
        // The spend is already in prefs under the key the seed wrote, without a restart.
        Assert.Equal(5, PlayerPrefs.GetInt("金钱"));
        run.NoErrors();
    }

    [Fact]
    public void LotteryDrawsForHundredCoinsAndTheTenthDrawGivesTheFox()
    {
        // The seed gives 1000 coins and stores 9 under a second key; two draws later
        // SweepstakesTime reads 11, so the first draw here is the tenth.
        var run = new Run(seed: () => { PlayerPrefs.SetInt("金钱", 1000); PlayerPrefs.SetInt("抽奖次数", 9); });
        run.Click("PermanentScreen/CoinButton");
        run.Click("StoreScreen/TreasureBox/TBOpenButton");
        run.Click("TreasureBoxScreen/LotteryButton");
        Assert.True(Run.Shown("TreasureBoxScreen/Drawing"));
        run.Wait(3f);
        Assert.True(Run.Shown("TreasureBoxScreen/RewardScreen"));
        string reward = Run.Text("TreasureBoxScreen/RewardScreen/ExplainText");
        int coins = PlayerData.Instance.All_money;
        // A coin reward leaves more than 900 after the 100-coin cost; any other reward leaves 900,
        // so it must be one of the four names; the reward text is the failure message.
        Assert.True(coins > 900 || reward == "Time-Still" || reward == "Continuous Lighting" || reward == "Deer" || reward == "Chameleon", reward);
        Assert.Equal(1, Run.At("TreasureBoxScreen/RewardScreen/Rewards").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf));
        run.Click("TreasureBoxScreen/RewardScreen/ReturnButton");
        // On return from this tenth draw, Fox is owned and the get screen names it, whatever the
        // reward text showed.
        Assert.Contains(AnimalSpecies.Fox, PlayerData.Instance.ownAnimal);
        Assert.Equal("Get Fox", Run.Text("GetScreen/Text"));
        run.Click("TreasureBoxScreen/LotteryButton");
        run.Wait(3f);
        Assert.Equal(11, PlayerData.Instance.SweepstakesTime);

        // A fresh start with 99 coins, one short of a draw, is refused: no drawing shows and the
        // coins stay.
        run = new Run(seed: () => PlayerPrefs.SetInt("金钱", 99));
        run.Click("PermanentScreen/CoinButton");
        run.Click("StoreScreen/TreasureBox/TBOpenButton");
        run.Click("TreasureBoxScreen/LotteryButton");
        Assert.False(Run.Shown("TreasureBoxScreen/Drawing"));
        Assert.Equal(99, PlayerData.Instance.All_money);
        run.NoErrors();
    }

    [Fact]
    public void ChooseScreenBrowsesEveryAnimalWithArrowsAndSwipes()
    {
        var run = new Run();
        run.Click("MainScreen/GameButton");
        var names = new List<string> { Run.Text("ChooseScreen/ChooseAnimal/Text") };
        // Right is clicked until its button hides, collecting each name shown, so the last animal
        // has no right button.
        while (Run.Shown("ChooseScreen/ChooseAnimal/RightButton"))
        {
            run.Click("ChooseScreen/ChooseAnimal/RightButton");
            names.Add(Run.Text("ChooseScreen/ChooseAnimal/Text"));
        }
        Assert.Equal(new[] { "Sheep", "Frog", "Cow", "Rabbit", "Deer", "Dog", "Hamster", "Cat", "Fox", "Chameleon" }, names);
        Assert.True(Run.Shown("ChooseScreen/ChooseAnimal/DayShow2"));
        Assert.Equal("Art/方块UI/未解锁", Run.Sprite("ChooseScreen/ChooseAnimal/UnlockButton"));
        // A swipe with positive dx steps back one animal and a negative one steps forward, here
        // from Chameleon to Fox and back.
        run.Drag("ChooseScreen/ChooseAnimal/UnlockButton", 30f);
        Assert.Equal("Fox", Run.Text("ChooseScreen/ChooseAnimal/Text"));
        Assert.Equal("Art/方块UI/选关/月亮", Run.At("ChooseScreen/ChooseAnimal/DayShow1").GetComponent<RawImage>().texture.name);
        Assert.False(Run.Shown("ChooseScreen/ChooseAnimal/DayShow2"));
        run.Drag("ChooseScreen/ChooseAnimal/UnlockButton", -30f);
        Assert.Equal("Chameleon", Run.Text("ChooseScreen/ChooseAnimal/Text"));
        Assert.Equal(AnimalSpecies.Sheep, PlayerData.Instance.AnimalSpecies);
        run.NoErrors();
    }

    [Fact]
    public void AnimalsUnlockForCoinsOrLeadToTheLotteryBox()
    {
        var run = new Run(seed: () => PlayerPrefs.SetInt("金钱", 1500));
        run.Click("MainScreen/GameButton");
        // Two clicks right reach Cow; its unlock dialog is closed with No.
        run.Click("ChooseScreen/ChooseAnimal/RightButton");
        run.Click("ChooseScreen/ChooseAnimal/RightButton");
        run.Click("ChooseScreen/ChooseAnimal/UnlockButton");
        Assert.True(Run.Shown("ChooseScreen/UnlockScreen"));
        run.Click("ChooseScreen/UnlockScreen/No");
        run.Click("ChooseScreen/ChooseAnimal/RightButton");
        run.Click("ChooseScreen/ChooseAnimal/RightButton");
        // Right, right, left lands on Rabbit, which costs 1000 coins; the expected text joins its
        // words with non-breaking spaces.
        run.Click("ChooseScreen/ChooseAnimal/LeftButton");
        run.Click("ChooseScreen/ChooseAnimal/UnlockButton");
        Assert.Equal("Unlock\u00A0for\u00A01000\u00A0cubes", Run.Text("ChooseScreen/UnlockScreen/Need"));
        run.Click("ChooseScreen/UnlockScreen/Yes");
        Assert.Equal(500, PlayerData.Instance.All_money);
        Assert.Equal(AnimalSpecies.Rabbit, PlayerData.Instance.AnimalSpecies);
        Assert.Equal("Get Rabbit", Run.Text("GetScreen/Text"));
        Assert.Equal("Art/方块UI/解锁", Run.Sprite("ChooseScreen/ChooseAnimal/UnlockButton"));
        // Child 3 of nowAnimal matches Rabbit's place, fourth in the browsing order.
        Assert.True(Game.Instance.animalController.nowAnimal.GetChild(3).gameObject.activeSelf);
        run.Click("GetScreen/BackButton");

        run.Click("ChooseScreen/ChooseAnimal/LeftButton");
        run.Click("ChooseScreen/ChooseAnimal/UnlockButton");
        run.Click("ChooseScreen/UnlockScreen/Yes");
        // Back on Cow with 500 coins, Yes changes neither coins nor the owned list.
        Assert.Equal(500, PlayerData.Instance.All_money);
        Assert.Equal(new List<AnimalSpecies> { AnimalSpecies.Sheep, AnimalSpecies.Rabbit }, PlayerData.Instance.ownAnimal);

        run.Click("ChooseScreen/ChooseAnimal/RightButton");
        run.Click("ChooseScreen/ChooseAnimal/RightButton");
        run.Click("ChooseScreen/ChooseAnimal/UnlockButton");
        run.Click("ChooseScreen/UnlockScreen/Yes");
        // Two steps right from Cow reach Deer, where Yes opens the lottery box instead of charging
        // coins.
        Assert.True(Run.Shown("TreasureBoxScreen"));
        Assert.Equal(500, PlayerData.Instance.All_money);
        run.NoErrors();
    }

    [Fact]
    public void ModesAreBrowsedWithArrowsAndSwipes()
    {
        var run = new Run();
        run.Click("MainScreen/GameButton");
        Assert.StartsWith("Time Mode", Run.Text("ChooseScreen/ChooseMode/Text"));
        Assert.True(Run.Shown("ChooseScreen/Info"));
        run.Drag("ChooseScreen/ChooseMode/UnlockButton", -30f);
        Assert.StartsWith("Endless Mode", Run.Text("ChooseScreen/ChooseMode/Text"));
        run.Click("ChooseScreen/ChooseMode/RightButton");
        Assert.StartsWith("Whac-a-Mole", Run.Text("ChooseScreen/ChooseMode/Text"));
        Assert.False(Run.Shown("ChooseScreen/ChooseMode/RightButton"));
        // At the last mode a further swipe keeps Whac-a-Mole; there is no wrap to the first.
        run.Drag("ChooseScreen/ChooseMode/UnlockButton", -30f);
        Assert.Equal(GameModeState.Whac_A_Mole, PlayerData.Instance.GameModeState);
        run.Click("ChooseScreen/StartButton");
        Assert.True(Run.Shown("ChooseScreen/Whack_a_Mole_Choose"));
        run.Click("ChooseScreen/Whack_a_Mole_Choose/HardModeButton");
        Assert.Equal(DifficultState.Hard, PlayerData.Instance.DifficultState);
        // Choosing Hard sets the difficulty and a progress bar maximum of 30.
        Assert.Equal(30, Run.At("GameScreen/Whac_A_Mole/ProgressSlider").GetComponent<Slider>().maxValue);
        run.Click("ChooseScreen/Whack_a_Mole_Choose/BackButton");
        run.Click("ChooseScreen/ChooseMode/LeftButton");
        run.Drag("ChooseScreen/ChooseMode/UnlockButton", 30f);
        Assert.Equal(GameModeState.TimeMode, PlayerData.Instance.GameModeState);
        run.NoErrors();
    }

    [Fact]
    public void TimeModeTutorialWalksItsStepsThenStartsTheRound()
    {
        var run = new Run();
        // Without the tutorial seed, the first Time mode start opens its tutorial with the round
        // paused and one white target cell at index 4.
        run.StartMode(0);
        Assert.True(Run.Shown("TeachingLevel/TimeMode/Step1"));
        Assert.Equal(GameState.Pause, PlayerData.Instance.GameState);
        Assert.Equal(new[] { 0, 0, -1, -1, 1, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 }, Run.Cells("TargetLayout"));
        // Each of the seven steps is clicked in turn with 1.2 seconds between them; step 5 has the
        // store screen open, which is closed again once the round starts.
        for (int step = 1; step <= 7; step++)
        {
            Assert.True(Run.Shown("TeachingLevel/TimeMode/Step" + step));
            if (step == 5) Assert.True(Run.Shown("StoreScreen"));
            run.Click("TeachingLevel/TimeMode/Step" + step);
            run.Wait(1.2f);
        }
        Assert.Equal(GameState.Start, PlayerData.Instance.GameState);
        Assert.Equal(0, PlayerData.Instance.isFirst_TimeMode);
        Assert.False(Run.Shown("StoreScreen"));
        run.MatchTarget();
        run.Wait(0.5f);
        Assert.Equal(3, PlayerData.Instance.Num_success);
        run.NoErrors();
    }

    [Fact]
    public void WhacAMoleTutorialOnHardShowsItsOwnStepAndCostsFiveCoins()
    {
        var run = new Run();
        run.Click("MainScreen/GameButton");
        run.Click("ChooseScreen/ChooseMode/RightButton");
        run.Click("ChooseScreen/ChooseMode/RightButton");
        run.Click("ChooseScreen/StartButton");
        run.Click("ChooseScreen/Whack_a_Mole_Choose/HardModeButton");
        // On Hard the start button names a cost of 5 coins, which the click then takes.
        Assert.Equal("Cost 5", Run.Text("ChooseScreen/Whack_a_Mole_Choose/StartButton"));
        run.Click("ChooseScreen/Whack_a_Mole_Choose/StartButton");
        Assert.Equal(45, PlayerData.Instance.All_money);
        Assert.True(Run.Shown("TeachingLevel/Whac_A_Mole/Step1Hard"));
        // Child 12, the first cell of the bottom row, already holds value 1 for the tutorial step.
        Assert.Equal(1, Player.At("NowLayout").transform.GetChild(12).GetComponent<CellValue>().cell_Value);
        run.Click("TeachingLevel/Whac_A_Mole/Step1Hard");
        run.Wait(1.5f);
        Assert.Equal(GameState.Start, PlayerData.Instance.GameState);
        run.Wait(2f);
        Assert.True(PlayerData.Instance.Time_left < 30);
        run.NoErrors();
    }

    [Fact]
    public void PauseHoldsTheRoundThenContinuesGoesBackOrRestarts()
    {
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(0);
        run.Wait(3f);
        run.Click("GameScreen/PauseButton");
        run.Wait(0.2f);
        // The clock is read 0.2 seconds after the pause click and must not move over the next
        // three seconds.
        float held = PlayerData.Instance.Time_left;
        run.Wait(3f);
        Assert.True(Run.Shown("PauseScreen"));
        Assert.Equal(held, PlayerData.Instance.Time_left);
        run.Click("PauseScreen/ContinueButton");
        run.Wait(2f);
        Assert.True(PlayerData.Instance.Time_left < held);

        run.Click("GameScreen/PauseButton");
        run.Wait(0.2f);
        run.Click("PauseScreen/RestartButton");
        run.Wait(2.5f);
        Assert.Equal(GameState.Start, PlayerData.Instance.GameState);
        // Restart gives a full 30 after its 2.5-second countdown, and 1.2 seconds later the clock
        // reads exactly 29, so it drops in whole seconds.
        Assert.Equal(30, PlayerData.Instance.Time_left);
        run.Wait(1.2f);
        Assert.Equal(29, PlayerData.Instance.Time_left);

        run.Click("GameScreen/PauseButton");
        run.Wait(0.2f);
        run.Click("PauseScreen/ReturnButton");
        Assert.True(Run.Shown("ChooseScreen"));
        Assert.False(Run.Shown("GameScreen"));
        Assert.Equal(1f, Time.timeScale);
        run.NoErrors();
    }

    /// <summary>An Endless round with three quick levels (one level up, a reward of 2), ended by a wrong tap, to its settlement.</summary>
    public static Run ToSettlement()
    {
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(1);
        run.Wait(0.5f);
        for (int i = 0; i < 3; i++)
        {
            run.MatchTarget();
            run.Wait(0.4f);
        }
        run.Wait(2f);
        run.WrongTap();
        run.Wait(2.5f);
        run.Click("DeathScreen/ContinueButton");
        return run;
    }

    [Fact]
    public void SettlementPaysTheRewardOpensTheGiftBoxAndGoesBackOrRestarts()
    {
        var run = ToSettlement();
        Assert.Equal(1, PlayerData.Instance.Level);
        Assert.Equal("Level - 1", Run.Text("SettlementScreen/Time&EndlessMode/NowText"));
        // Level 1 pays a reward of 2; collecting it moves coins from 50 to 52.
        Assert.Equal("2", Run.Text("SettlementScreen/Time&EndlessMode/Reward/CoinText"));
        run.Click("SettlementScreen/GetMoneyScreen");
        Assert.Equal(52, PlayerData.Instance.All_money);
        Assert.True(Run.Shown("SettlementScreen/AddMoneyInfo"));

        // The gift box pays 100 once; after 1.5 seconds its button text begins 00:05:5 and a
        // second click pays nothing.
        run.Click("SettlementScreen/OutlineBox/Button");
        Assert.Equal(152, PlayerData.Instance.All_money);
        Assert.Equal("Get 100 cubes", Run.Text("GetScreen/Text"));
        run.Click("GetScreen/BackButton");
        run.Wait(1.5f);
        Assert.StartsWith("00:05:5", Run.Text("SettlementScreen/OutlineBox/Button/Text"));
        run.Click("SettlementScreen/OutlineBox/Button");
        Assert.Equal(152, PlayerData.Instance.All_money);

        run.Click("SettlementScreen/RestartButton");
        run.Wait(0.5f);
        Assert.Equal(GameState.Start, PlayerData.Instance.GameState);
        Assert.Equal(0, PlayerData.Instance.Level);
        Assert.True(Run.Shown("GameScreen/EndlessMode"));
        run.WrongTap();
        run.Wait(2.5f);
        run.Click("DeathScreen/ContinueButton");
        run.Click("SettlementScreen/BackButton");
        Assert.True(Run.Shown("ChooseScreen"));
        run.NoErrors();
    }

    [Fact]
    public void BackKeyOpensTheExitDialogNoClosesItYesQuits()
    {
        var run = new Run();
        run.Key("Escape");
        Assert.True(Run.Shown("ExitScreen"));
        // Escape opens the exit dialog; No closes it without a quit request, and Yes sets
        // Host.QuitRequested.
        Assert.Equal("Quit the game ?", Run.Text("ExitScreen/Text"));
        run.Click("ExitScreen/No");
        Assert.False(Run.Shown("ExitScreen"));
        Assert.False(Host.QuitRequested);
        run.Key("Escape");
        run.Click("ExitScreen/Yes");
        Assert.True(Host.QuitRequested);
        run.NoErrors();
    }

    [Fact]
    public void DeveloperPanelsWork()
    {
        var run = new Run();
        run.Click("SDKTest/OpenInter");
        run.Click("SDKTest/CloseBanner");
        // The banner opened at start is the first recorded SDK call, followed by the two buttons'
        // calls in order.
        Assert.Equal(new[] { "_OpenBanner", "_OpenInterstitial", "_CloseBanner" }, NativeSdk.Calls);
        // The single label reads like FPS: 60; the prefix is cut off and the number must be 59 or
        // 60.
        Assert.InRange(int.Parse(Host.Labels.Single().Substring("FPS: ".Length)), 59, 60);
        // Key A switches to 3x3 and after two seconds the camera sits at CameraPos child 1; key S
        // then gives 4x4, child 2 and level 2.
        run.Key("A");
        Assert.Equal(LayoutState._3_3, PlayerData.Instance.LayoutState);
        run.Wait(2f);
        Assert.Equal(Player.At("CameraPos").transform.GetChild(1).position, Camera.main.transform.position);
        run.Key("S");
        run.Wait(2.5f);
        Assert.Equal(LayoutState._4_4, PlayerData.Instance.LayoutState);
        Assert.Equal(Player.At("CameraPos").transform.GetChild(2).position, Camera.main.transform.position);
        Assert.Equal(2, PlayerData.Instance.Level);
        run.NoErrors();

        // In the SliceTest scene a tap on slice 4 sets its value to 1 and hides its renderer while
        // slice 3 stays 0.
        var slice = new Player("SliceTest");
        slice.Tap(4);
        Assert.Equal(1, Player.At("Slice4").GetComponent<SliceValue>().sliceValue);
        Assert.False(Player.At("Slice4").GetComponent<Renderer>().enabled);
        Assert.Equal(0, Player.At("Slice3").GetComponent<SliceValue>().sliceValue);

        var log = new StringWriter();
        // Run sends the error console to nowhere, so it is redirected to a StringWriter to read
        // what the MusicTest scene writes there.
        System.Console.SetError(log);
        var music = new Player("MusicTest");
        music.Wait(0.1f);
        Assert.True(Player.At("Music").GetComponent<AudioSource>().isPlaying);
        Assert.StartsWith("0" + System.Environment.NewLine + "0", log.ToString());
        Assert.Empty(Host.Errors);
    }
}
