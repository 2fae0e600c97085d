/*
 * Runs the countdown and ends the game. TimeLeftEvent restarts TimeLeftIE, which each second takes
 * one from PlayerData.Time_left while the state is Start and the limit is finite. It calls
 * GameOver when the time reaches zero or below. GameOver stops the countdown, sets End, keeps the
 * mode's best result in PlayerData and calls IsDeath on the current animal's
 * AnimalAnimatorController.
 */
using System.Collections;
using UnityEngine;

public class Time_Controller : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// 开始倒计时：游戏中每秒减一秒，时间到游戏结束
    /// </summary>
    public void TimeLeftEvent()
    {
        // Stopping first keeps a single countdown running even when this is called twice.
        StopCoroutine("TimeLeftIE");
        StartCoroutine("TimeLeftIE");
    }

    /// <summary>
    /// 停止倒计时
    /// </summary>
    public void TimeLeftEnd()
    {
        StopCoroutine("TimeLeftIE");
    }

    IEnumerator TimeLeftIE()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // Outside Start, or with infinite time, the loop keeps waiting each second without
            // counting down.
            if (PlayerData.Instance.GameState != GameState.Start || PlayerData.Instance.Time_left == Mathf.Infinity)
            {
                continue;
            }
            PlayerData.Instance.Time_left--;
            if (PlayerData.Instance.Time_left <= 0)
            {
                GameOver();
                yield break;
            }
        }
    }

    /// <summary>
    /// 游戏结束：记录最好成绩，动物死亡（死亡动画结束后显示结算界面）
    /// </summary>
    public void GameOver()
    {
        TimeLeftEnd();
        PlayerData.Instance.GameState = GameState.End;

        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            if (PlayerData.Instance.Num_success > PlayerData.Instance.Best_num_success_TimeMode)
            {
                PlayerData.Instance.Best_num_success_TimeMode = PlayerData.Instance.Num_success;
            }
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            if (PlayerData.Instance.Level > PlayerData.Instance.Best_level_EndlessMode)
            {
                PlayerData.Instance.Best_level_EndlessMode = PlayerData.Instance.Level;
            }
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole && PlayerData.Instance.IsVictory)
        {
            // The Whac-A-Mole best is the time used, and lower is better: 12 seconds left records
            // 18. Only a victory records it.
            if (30 - PlayerData.Instance.Time_left < PlayerData.Instance.Best_time_Whac_A_Mole)
            {
                PlayerData.Instance.Best_time_Whac_A_Mole = 30 - PlayerData.Instance.Time_left;
            }
        }

        Game.Instance.animalController.NowAnimal().GetComponent<AnimalAnimatorController>().IsDeath();
    }
}
