/*
 * Drives the game through the Run harness by clicking UI paths and advancing time, then checks
 * PlayerData, on-screen text, PlayerPrefs and the calls NativeSdk records. NativeSdk stands in for
 * ads and purchases: ads succeed by default, FailAds makes them fail, and purchases come back
 * unpaid until AnswerPurchasesPaid is called. A new Run built from an earlier run's Prefs acts as
 * a relaunch with the same saved data. Every test ends by checking that no errors were logged.
 */
using UnityEngine;
using Xunit;

public class SdkTests
{
    [Fact]
    public void DoubleRewardByAdPaysTwiceTheReward()
    {
        // The settlement reward is 2, so doubling it adds 4 to the starting 50 and gives 54.
        var run = ScreenTests.ToSettlement();
        Assert.Equal(2, PlayerData.Instance.Deserved_money);
        Assert.Equal("Get 2<size=30>   X2</size>", Run.Text("SettlementScreen/GetMoneyScreen/LookAds/Button"));
        run.Click("SettlementScreen/GetMoneyScreen/LookAds/Button");
        // The mask covers the screen while the ad is pending, and one second of Wait lets the fake
        // ad finish.
        Assert.True(Run.Shown("SDKDelayMaskScreen"));
        run.Wait(1f);
        Assert.Equal(54, PlayerData.Instance.All_money);
        Assert.False(Run.Shown("SettlementScreen/GetMoneyScreen"));
        Assert.False(Run.Shown("SDKDelayMaskScreen"));
        // The new total is also saved to PlayerPrefs, so it would survive a relaunch.
        Assert.Equal(54, PlayerPrefs.GetInt("金钱"));
        run.NoErrors();
    }

    [Fact]
    public void ReviveByAdBringsTheRoundBackWithTheClockRunning()
    {
        // Tutorials are skipped so that starting the mode goes straight into a round.
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(0);
        // Thirty-five seconds is enough for the round's clock to run out.
        run.Wait(35f);
        Assert.True(Run.Shown("DeathScreen"));
        run.Click("DeathScreen/LookAds");
        // The game is paused while the ad plays and unpaused once it completes.
        Assert.Equal(0f, Time.timeScale);
        run.Wait(1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Run.Shown("GameScreen/TimeMode"));
        Assert.False(Run.Shown("DeathScreen"));
        Assert.Equal(GameState.Start, PlayerData.Instance.GameState);
        // The revive grants 10 seconds, and this overload compares after rounding to zero decimal
        // places.
        Assert.Equal(10, PlayerData.Instance.Time_left, 0);
        run.Wait(2.1f);
        // After 2.1 seconds two whole seconds have gone, so 10 becomes 8.
        Assert.Equal(8, PlayerData.Instance.Time_left);
        Assert.True(Game.Instance.animalController.NowAnimal().GetChild(1).gameObject.activeSelf);
        // Reviving costs nothing, so the balance stays at the starting 50.
        Assert.Equal(50, PlayerData.Instance.All_money);
        // Eleven more seconds outlasts the remaining 8, so the round ends again.
        run.Wait(11f);
        Assert.True(Run.Shown("DeathScreen"));
        run.NoErrors();
    }

    [Fact]
    public void FiftyCoinAdFromTheChooseScreen()
    {
        var run = new Run();
        run.Click("MainScreen/GameButton");
        run.Click("ChooseScreen/LookAds");
        Assert.True(Run.Shown("ConfirmScreen"));
        run.Click("ConfirmScreen/LookAdsButton");
        run.Wait(1f);
        // 50 starting coins plus the 50-coin ad reward gives 100.
        Assert.Equal(100, PlayerData.Instance.All_money);
        Assert.Equal("Get 50 cubes", Run.Text("GetScreen/Text"));
        Assert.False(Run.Shown("ConfirmScreen"));
        Assert.Equal("100", Run.Text("ChooseScreen/CoinText"));
        run.NoErrors();
    }

    [Fact]
    public void FailedAdLoadShowsTheMaskTextAndItsCloseButton()
    {
        var run = new Run();
        // The failure is set before the click, so this ad request fails and no coins are added.
        NativeSdk.FailAds("加载未完成");
        run.Click("MainScreen/GameButton");
        run.Click("ChooseScreen/LookAds");
        run.Click("ConfirmScreen/LookAdsButton");
        run.Wait(1f);
        Assert.Equal(50, PlayerData.Instance.All_money);
        Assert.True(Run.Shown("SDKDelayMaskScreen/CloseButton"));
        Assert.Equal("The ad is not ready yet. Try again later.", Run.Text("SDKDelayMaskScreen/Text"));
        run.Click("SDKDelayMaskScreen/CloseButton");
        Assert.False(Run.Shown("SDKDelayMaskScreen"));
        run.NoErrors();
    }

    [Fact]
    public void FreeLotteryDrawOnceItsTimerHasRunOut()
    {
        var run = new Run();
        run.Click("PermanentScreen/CoinButton");
        run.Click("StoreScreen/TreasureBox/TBOpenButton");
        run.Click("TreasureBoxScreen/LookAds");
        run.Wait(1f);
        // The draw is refused while the free timer is still running, so the count stays 0.
        Assert.Equal(0, PlayerData.Instance.SweepstakesTime);
        Assert.Equal("Audio/修改/不能点击", AudioManager.Instance.uiAudio.clip.name);
        // After 55 more seconds the free-draw countdown shows zero.
        run.Wait(55f);
        Assert.Equal("00:00", Run.Text("TreasureBoxScreen/FreeDrawTime"));
        run.Click("TreasureBoxScreen/LookAds");
        run.Wait(4f);
        Assert.Equal(1, PlayerData.Instance.SweepstakesTime);
        Assert.True(Run.Shown("TreasureBoxScreen/RewardScreen"));
        // A successful draw restarts the countdown just under a minute.
        Assert.StartsWith("00:5", Run.Text("TreasureBoxScreen/FreeDrawTime"));
        run.NoErrors();
    }

    [Fact]
    public void FiveSharesUnlockTheDog()
    {
        var run = new Run();
        run.Click("MainScreen/GameButton");
        // Five steps to the right select the Dog.
        for (int i = 0; i < 5; i++) run.Click("ChooseScreen/ChooseAnimal/RightButton");
        Assert.Equal("Dog", Run.Text("ChooseScreen/ChooseAnimal/Text"));
        for (int share = 1; share <= 5; share++)
        {
            run.Click("ChooseScreen/ChooseAnimal/UnlockButton");
            // The label shows the shares made before this one.
            Assert.Equal("Now     " + (share - 1), Run.Text("ChooseScreen/UnlockScreen/Now"));
            run.Click("ChooseScreen/UnlockScreen/Yes");
            run.Wait(1f);
            Assert.Equal(share, PlayerData.Instance.ShareTime);
        }
        Assert.Contains(AnimalSpecies.Dog, PlayerData.Instance.ownAnimal);
        Assert.Equal(AnimalSpecies.Dog, PlayerData.Instance.AnimalSpecies);
        Assert.Equal("Get Dog", Run.Text("GetScreen/Text"));
        Assert.Equal("Art/方块UI/解锁", Run.Sprite("ChooseScreen/ChooseAnimal/UnlockButton"));
        run.NoErrors();
    }

    [Fact]
    public void RemoveAdsPurchaseAnswersUnpaidUnlessTheTestPays()
    {
        var run = new Run();
        run.Click("PermanentScreen/CoinButton");
        run.Click("StoreScreen/RemoveAds/RemoveAdsButton");
        run.Wait(1f);
        // The purchase is requested but comes back unpaid, so the flag stays 0 and the banner
        // stays open.
        Assert.Contains("_BuyRemoveAds", NativeSdk.Calls);
        Assert.Equal(0, PlayerData.Instance.removeAdsSuccess);
        Assert.DoesNotContain("_CloseBanner", NativeSdk.Calls);
        // After a relaunch the banner opens again because no purchase was recorded.
        new Run(run.Prefs);
        Assert.Contains("_OpenBanner", NativeSdk.Calls);

        run = new Run(run.Prefs);
        // From here purchases are paid, so the flag becomes 1, the banner closes and a relaunch
        // does not reopen it.
        NativeSdk.AnswerPurchasesPaid();
        run.Click("PermanentScreen/CoinButton");
        run.Click("StoreScreen/RemoveAds/RemoveAdsButton");
        run.Wait(1f);
        Assert.Equal(1, PlayerData.Instance.removeAdsSuccess);
        Assert.Contains("_CloseBanner", NativeSdk.Calls);
        new Run(run.Prefs);
        Assert.DoesNotContain("_OpenBanner", NativeSdk.Calls);
        run.NoErrors();
    }
}
