/*
 * Plays rounds of the three modes through Run with tutorials skipped, reading the grids with
 * Run.Cells, where -1 marks an inactive cell. Time mode is checked for its level bonus, the
 * Time-Still prop, grid growth and running out of time, Endless mode for its wrong-tap ending, and
 * Whac-a-Mole for an easy win. One test drives the level set-up directly to measure how often a
 * disturbing cell appears.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
    [Fact]
    public void TimeModeMatchedByTapsGoesToTheNextLevelWithTheTimeBonus()
    {
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(0);
        run.Wait(1f);
        Assert.Equal(GameState.End, PlayerData.Instance.GameState);
        Assert.Equal("2", Run.Text("GameScreen/CountdownText"));
        run.Wait(1.5f);
        Assert.Equal(GameState.Start, PlayerData.Instance.GameState);
        Assert.Equal(LayoutState._2_2, PlayerData.Instance.LayoutState);
        // Cells reads the 16 children as a 4x4 grid in row order, so the 2x2 board occupies
        // indices 0, 1, 4 and 5, all starting at 0.
        Assert.Equal(new[] { 0, 0, -1, -1, 0, 0, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 }, Run.Cells("NowLayout"));

        float before = PlayerData.Instance.Time_left;
        run.MatchTarget();
        run.Tap(2); // released again, off any cell, before the next level comes: counted once
        run.Wait(0.5f);

        int bonus = Game.Instance.animalTimeController.TimeLeft();
        Assert.Equal(1, PlayerData.Instance.Num_success);
        Assert.Equal("Level - 1", Run.Text("GameScreen/TimeMode/LevelText"));
        Assert.Equal("+" + bonus, Run.Text("GameScreen/TimeMode/TimeLeftText/Text"));
        // The clock gains the bonus but may tick down once during the wait: with before at 28 and
        // a bonus of 3, any value from 30 to 31 passes.
        Assert.InRange(PlayerData.Instance.Time_left, before + bonus - 1, before + bonus);
        // The next target has exactly Cell_white white cells and differs from the now grid, so the
        // new level needs taps.
        Assert.Equal(PlayerData.Instance.Cell_white, System.Array.FindAll(Run.Cells("TargetLayout"), v => v == 1).Length);
        Assert.NotEqual(Run.Cells("TargetLayout"), Run.Cells("NowLayout"));
        run.NoErrors();
    }

    [Fact]
    public void TimeModeLevelsGrowTheGridAndTimeStillHoldsTheClockUntilTheNextLevel()
    {
        // The seed also stores 1 under a further prefs key, so the Time-Still button below has a
        // prop to use.
        var run = new Run(seed: () => { Run.SkipTutorials(); PlayerPrefs.SetInt("暂停道具", 1); });
        run.StartMode(0);
        run.Wait(2.5f);
        run.Click("GameScreen/TimeMode/TimeStillButton");
        Assert.Equal("Stop", Run.Text("GameScreen/TimeMode/TimeLeftText"));
        float held = PlayerData.Instance.temp_Time_Left;
        run.Wait(3f);
        Assert.Equal(Mathf.Infinity, PlayerData.Instance.Time_left);
        for (int level = 0; level < 5; level++)
        {
            run.MatchTarget();
            run.Wait(0.5f);
        }
        // Five matched levels raise Level from 0 to 1, and by then the clock is finite again and
        // no lower than the held value.
        Assert.Equal(1, PlayerData.Instance.Level);
        Assert.True(PlayerData.Instance.Time_left < 60f);
        Assert.True(PlayerData.Instance.Time_left >= held);
        run.Wait(2f);
        Assert.Equal(LayoutState._3_3, PlayerData.Instance.LayoutState);
        Assert.Equal(new[] { 0, 1, 2, 4, 5, 6, 8, 9, 10 }, Enumerable.Range(0, 16).Where(i => Run.Cells("TargetLayout")[i] >= 0).ToArray());
        run.NoErrors();
    }

    [Fact]
    public void AtLevelTenADisturbingCellComesAtMostHalfTheTimeInTimeAndEndlessMode()
    {
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(0);
        run.Wait(2.5f);
        // Seeding after start-up makes the 2000 draws below repeat from run to run.
        Random.InitState(17);
        foreach (var mode in new[] { GameModeState.TimeMode, GameModeState.EndlessMode })
        {
            PlayerData.Instance.GameModeState = mode;
            PlayerData.Instance.Level = 10;
            int boards = 0, disturbed = 0;
            for (int n = 0; n < 2000; n++)
            {
                Game.Instance.initGame.Init_Success();
                // the first inactive target cell of a 2x2 board with at most 2 white cells: its chance alone decides it
                int first = System.Array.IndexOf(Run.Cells("TargetLayout"), 0);
                if (first < 0 || PlayerData.Instance.Cell_white > 2) continue;
                boards++;
                if (Run.Cells("NowLayout")[first] == 1) disturbed++;
            }
            // The share of disturbed boards must lie near one half; for example 490 disturbed out
            // of 1000 counted boards gives 0.49 and passes.
            Assert.InRange(disturbed / (float)boards, 0.44f, 0.54f);
        }
        run.NoErrors();
    }

    [Fact]
    public void TimeModeClockRunningOutBringsTheDeathScreenAndTheSettlementKeepsTheBest()
    {
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(0);
        run.Wait(2.5f);
        run.MatchTarget();
        run.Wait(40f);
        Assert.Equal(GameState.End, PlayerData.Instance.GameState);
        Assert.True(Run.Shown("DeathScreen"));
        Assert.Equal("Level - 1", Run.Text("DeathScreen/BestText"));
        run.Click("DeathScreen/ContinueButton");
        Assert.True(Run.Shown("SettlementScreen/Time&EndlessMode"));
        Assert.Equal("Level - 1", Run.Text("SettlementScreen/Time&EndlessMode/BestText"));

        // A fresh start on the same prefs file shows that the best result was saved, not only
        // displayed.
        new Run(run.Prefs);
        Assert.Equal(1, PlayerData.Instance.Best_num_success_TimeMode);
    }

    [Fact]
    public void EndlessModeEndsOnATapOnACellThatAlreadyMatches()
    {
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(1);
        run.Wait(0.5f);
        Assert.Equal(GameState.Start, PlayerData.Instance.GameState);
        run.MatchTarget();
        run.Wait(0.5f);
        Assert.Equal(1, PlayerData.Instance.Num_success);
        Assert.Equal(2, PlayerData.Instance.Exp);
        run.WrongTap();
        Assert.Equal(GameState.End, PlayerData.Instance.GameState);
        run.Wait(2.5f);
        Assert.True(Run.Shown("DeathScreen"));
        run.NoErrors();
    }

    [Fact]
    public void WhacAMoleOnEasyIsWonAtFifteenHitsAndTheSettlementShowsIt()
    {
        var run = new Run(seed: Run.SkipTutorials);
        run.StartMode(2);
        Assert.Equal(45, PlayerData.Instance.All_money);
        run.Wait(2.5f);
        Assert.Equal(LayoutState._3_3, PlayerData.Instance.LayoutState);
        // The loop is capped at 1800 frames of one sixtieth of a second, the 30 seconds of the
        // clock; each pass either taps a cell valued 1 or 2 or lets one frame go by.
        for (int frame = 0; frame < 60 * 30 && !PlayerData.Instance.IsVictory; frame++)
        {
            int mole = System.Array.FindIndex(Run.Cells("NowLayout"), v => v == 1 || v == 2);
            if (mole >= 0) run.Tap(mole); else run.Wait(1f / 60f);
        }
        Assert.True(PlayerData.Instance.IsVictory);
        Assert.Equal(15, PlayerData.Instance.Num_tap);
        run.Wait(6f);
        float used = 30 - PlayerData.Instance.Time_left;
        Assert.InRange(used, 1f, 29f);
        Assert.True(Run.Shown("SettlementScreen/Whac_A_Mole"));
        Assert.Equal("Victory", Run.Text("SettlementScreen/Whac_A_Mole/ResultText"));
        Assert.Equal(used.ToString(), Run.Text("SettlementScreen/Whac_A_Mole/BestText"));
        // The time used, 30 minus what is left, is both shown as the best and saved under the
        // prefs key, read here with 30 as the default.
        Assert.Equal(used, PlayerPrefs.GetFloat("打地鼠模式", 30));
        run.NoErrors();
    }
}
