/*
 * Resets a run and sets up each level. Start takes the shared cell lists and the game screen from
 * Game.Instance and hooks Init to PlayerData's gameStart event. Init stops the countdown and any
 * round wait, resets the run's counters, and picks the time limit and layout by game mode. It then
 * shows only that layout's cells, clears the grids, and builds a level except in Whac-A-Mole. Last
 * it starts RoundStartIE, which waits on the game screen, then sets GameState.Start and starts the
 * countdown. Init_Success builds the next level, and in TimeMode it adds the time TimeLeft
 * returns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InitGame : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by Game's shared lists, so index i names the same grid square in the
    /// target, now and bottom lists.
    /// </summary>
    private List<Transform> targetList = new List<Transform>(0);
    private List<Transform> nowList = new List<Transform>(0);
    private List<Transform> nowListButtom = new List<Transform>(0);
    private Transform gameScreen;
    /// <summary>
    /// The animal's local position, saved by Init and put back by ReviveSheepPos.
    /// </summary>
    private Vector3 sheepPos;

    void Start()
    {
        targetList = Game.Instance.targetList;
        nowList = Game.Instance.nowList;
        nowListButtom = Game.Instance.nowListButtom;
        gameScreen = Game.Instance.ui.GetChild(4);
        // Init runs on gameStart only after this Start has subscribed. OnDestroy removes it again.
        PlayerData.Instance.gameStart += Init;
    }

    void Update()
    {

    }

    void OnDestroy()
    {
        PlayerData.Instance.gameStart -= Init;
    }

    /// <summary>
    /// 各布局使用的格子
    /// </summary>
    public static List<int> LayoutCells(LayoutState layoutState)
    {
        if (layoutState == LayoutState._2_2)
        {
            return new List<int>() { 0, 1, 4, 5 };
        }
        else if (layoutState == LayoutState._3_3)
        {
            return new List<int>() { 0, 1, 2, 4, 5, 6, 8, 9, 10 };
        }
        return new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
    }

    /// <summary>
    /// 游戏初始化（PlayerData.GameStart）
    /// </summary>
    public void Init()
    {
        // Stopped by name, to match the start by name below, so a restart never leaves an older
        // round wait running beside the new one.
        StopCoroutine("RoundStartIE");
        Game.Instance.time_Controller.TimeLeftEnd();
        Game.Instance.changeLayout.StopIE();
        Time.timeScale = 1;

        // RoundStartIE checks for End before it sets Start, so the round starts only if nothing
        // changed the state while it waited.
        PlayerData.Instance.GameState = GameState.End;
        PlayerData.Instance.Level = 0;
        PlayerData.Instance.Num_success = 0;
        PlayerData.Instance.Exp = 0;
        PlayerData.Instance.Num_perfect = 0;
        PlayerData.Instance.Num_tap = 0;
        PlayerData.Instance.Deserved_money = 0;
        PlayerData.Instance.Now_addmoney = 1;
        PlayerData.Instance.Time_use = 0;
        PlayerData.Instance.CurTime = 0;
        PlayerData.Instance.CurTime2 = 0;
        PlayerData.Instance.IsVictory = false;
        PlayerData.Instance.SpecialState = SpecialState.General;
        PlayerData.Instance.FingerState = FingerState.Click;

        // Whac-A-Mole always gets 30 seconds and 3x3. TimeMode gets 30 seconds and 2x2, and any
        // other mode gets infinite time, which Time_Controller never counts down.
        if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            PlayerData.Instance.Time_left = 30;
            PlayerData.Instance.LayoutState = LayoutState._3_3;
        }
        else
        {
            PlayerData.Instance.Time_left = PlayerData.Instance.GameModeState == GameModeState.TimeMode ? 30 : Mathf.Infinity;
            PlayerData.Instance.LayoutState = LayoutState._2_2;
        }

        List<int> layoutCells = LayoutCells(PlayerData.Instance.LayoutState);
        // The loop runs over nowList's count and indexes the target and bottom lists with the same
        // i. Child 0 of each now cell, the Mole in the Game scene, is moved far away.
        for (int i = 0; i < nowList.Count; i++)
        {
            targetList[i].localScale = Vector3.one;
            nowList[i].localScale = Vector3.one;
            nowListButtom[i].localScale = Vector3.one;
            targetList[i].gameObject.SetActive(layoutCells.Contains(i));
            nowList[i].gameObject.SetActive(layoutCells.Contains(i));
            nowListButtom[i].gameObject.SetActive(layoutCells.Contains(i));
            nowList[i].GetChild(0).position = new Vector3(-100, -100, -100);
        }
        // The camera is found by name, so its object must stay named Main Camera.
        GameObject.Find("Main Camera").GetComponent<CameraController>().CamreaPos();
        sheepPos = Game.Instance.animalController.nowAnimal.localPosition;

        ClearCells();
        // Sixteen zeros set every target cell to 0 with the inactive material before CreateLevel
        // fills the layout's cells. In Whac-A-Mole the target stays all 0.
        Game.Instance.targetCell_Show.TargetTeachingLevel("0_0_0_0_0_0_0_0_0_0_0_0_0_0_0_0");
        if (PlayerData.Instance.GameModeState != GameModeState.Whac_A_Mole)
        {
            CreateLevel();
        }
        ChangeDay();

        StartCoroutine("RoundStartIE");
    }

    /// <summary>
    /// 倒计时结束后开始（无尽模式切换界面后立即开始）；新手教程由教程最后一步开始
    /// </summary>
    IEnumerator RoundStartIE()
    {
        yield return null;
        if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            while (!gameScreen.gameObject.activeSelf)
            {
                yield return null;
            }
        }
        else
        {
            // Other modes wait for child 5 of the game screen to appear and then to hide again, so
            // the round starts when it goes away.
            while (!gameScreen.GetChild(5).gameObject.activeInHierarchy)
            {
                yield return null;
            }
            while (gameScreen.GetChild(5).gameObject.activeInHierarchy)
            {
                yield return null;
            }
        }
        if (PlayerData.Instance.GameState != GameState.End)
        {
            yield break;
        }
        PlayerData.Instance.GameState = GameState.Start;
        Game.Instance.time_Controller.TimeLeftEvent();
    }

    /// <summary>
    /// 过关：下一关的目标和格子，白天或夜晚，时间模式加时
    /// </summary>
    public void Init_Success()
    {
        ClearCells();
        CreateLevel();
        PlayerData.Instance.Time_use = 0;
        ChangeDay();

        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            // Adding to infinity would leave it infinite, so when a TimeMode round's time has been
            // set to infinity, temp_Time_Left is restored first.
            if (PlayerData.Instance.Time_left == Mathf.Infinity)
            {
                PlayerData.Instance.Time_left = PlayerData.Instance.temp_Time_Left;
            }
            PlayerData.Instance.Time_left += Game.Instance.animalTimeController.TimeLeft();
            Game.Instance.newUI.TimeModeInfo();
        }
    }

    /// <summary>
    /// 复活：动物回到格子上
    /// </summary>
    public void ReviveSheepPos()
    {
        Game.Instance.animalController.nowAnimal.localPosition = sheepPos;
    }

    private void CreateLevel()
    {
        Game.Instance.targetCell_Show.CreateTarget();
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            Game.Instance.nowCell_Show.CreateCell_TimeMode();
        }
        else
        {
            Game.Instance.nowCell_Show.CreateCell_EndlessMode();
        }
        Game.Instance.nowCell_Show.ReadNowCellValue();
    }

    private void ClearCells()
    {
        for (int i = 0; i < nowList.Count; i++)
        {
            nowList[i].GetComponent<CellValue>().cell_Value = 0;
            nowList[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
            nowListButtom[i].GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        }
    }

    private void ChangeDay()
    {
        Game.Instance.background.GetComponent<Renderer>().material = Resources.Load<Material>(PlayerData.Instance.BackgroundMaterialPath());
        Game.Instance.animalController.NowAnimal().GetComponent<AnimalAnimatorController>().IsDay(PlayerData.Instance.DayState == DayState.Day);
        Game.Instance.animalController.ChangeColor();
    }
}
