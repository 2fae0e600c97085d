/*
 * Persists player progress and settings in PlayerPrefs through a lazily created singleton that is
 * not a MonoBehaviour. InitData copies each saved key into PlayerData, TimeManager and
 * AudioManager, with a default for first launch. SaveData writes the same keys back, so a key
 * added to one method must be added to the other with the same name and type. InitData needs
 * AudioManager.Instance and TimeManager.Instance to exist already.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Text;


public class SaveManager
{
    private static SaveManager instance;
    public static SaveManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SaveManager();
            }
            return instance;
        }
    }
    /// <summary>
    /// The private constructor leaves Instance as the only way to get an object.
    /// </summary>
    private SaveManager() { }
    public void InitData()
    {
        // First-launch defaults: species 0, money 50, best Whac_A_Mole time 30 and curTime 3600;
        // the other counters start at 0 and the first-time flags at 1.
        PlayerData.Instance.AnimalSpecies = (AnimalSpecies)PlayerPrefs.GetInt("选中动物", 0);
        PlayerData.Instance.All_money = PlayerPrefs.GetInt("金钱", 50);
        PlayerData.Instance.Num_TimeStill = PlayerPrefs.GetInt("暂停道具", 0);
        PlayerData.Instance.Num_ContinuousLighting = PlayerPrefs.GetInt("提示道具", 0);
        PlayerData.Instance.Best_num_success_TimeMode = PlayerPrefs.GetInt("时间模式", 0);
        PlayerData.Instance.Best_level_EndlessMode = PlayerPrefs.GetInt("无尽模式", 0);
        PlayerData.Instance.Best_time_Whac_A_Mole = PlayerPrefs.GetFloat("打地鼠模式", 30);
        PlayerData.Instance.ShareTime = PlayerPrefs.GetInt("分享次数", 0);
        PlayerData.Instance.SweepstakesTime = PlayerPrefs.GetInt("抽奖次数", 0);
        PlayerData.Instance.num_getgift = PlayerPrefs.GetInt("礼物次数", 0);
        // targetTime is stored as a file-time number in a string; without the key, PlayerData
        // keeps its own value. long.Parse throws if the stored text is not a number.
        if (PlayerPrefs.HasKey("目标时间"))
        {
            PlayerData.Instance.targetTime = DateTime.FromFileTime(long.Parse(PlayerPrefs.GetString("目标时间")));

        }

        // Owned animals are stored as ids joined by '_'. The default "0" yields a list holding
        // only (AnimalSpecies)0, and int.Parse throws on any part that is not a number.
        string[] tempStr = PlayerPrefs.GetString("拥有动物", "0").Split('_');
        PlayerData.Instance.ownAnimal = new List<AnimalSpecies>(0);
        foreach (string id in tempStr)
        {
            PlayerData.Instance.ownAnimal.Add((AnimalSpecies)int.Parse(id));
        }
        TimeManager.Instance.curTime = PlayerPrefs.GetFloat("总时长", 3600);
        PlayerData.Instance.removeAdsSuccess = PlayerPrefs.GetInt("去广告成功", 0);
        PlayerData.Instance.isFirst_TimeMode = PlayerPrefs.GetInt("第一次时间模式", 1);
        PlayerData.Instance.isFirst_EndlessMode = PlayerPrefs.GetInt("第一次无尽模式", 1);
        PlayerData.Instance.isFirst_Whac_A_Mole = PlayerPrefs.GetInt("第一次快点模式", 1);
        // Any stored value other than 1 turns the setting off.
        if (PlayerPrefs.GetInt("音乐", 1) == 1)
        {
            AudioManager.Instance.hasMusic = true;
        }
        else
        {
            AudioManager.Instance.hasMusic = false;
        }
        if (PlayerPrefs.GetInt("音效", 1) == 1)
        {
            AudioManager.Instance.hasNoise = true;
        }
        else
        {
            AudioManager.Instance.hasNoise = false;
        }

    }
    
    public void SaveData()
    {
        PlayerPrefs.SetInt("选中动物", (int)PlayerData.Instance.AnimalSpecies);
        PlayerPrefs.SetInt("金钱", PlayerData.Instance.All_money);
        PlayerPrefs.SetInt("暂停道具", PlayerData.Instance.Num_TimeStill);
        PlayerPrefs.SetInt("提示道具", PlayerData.Instance.Num_ContinuousLighting);
        PlayerPrefs.SetInt("时间模式", PlayerData.Instance.Best_num_success_TimeMode);
        PlayerPrefs.SetInt("无尽模式", PlayerData.Instance.Best_level_EndlessMode);
        PlayerPrefs.SetFloat("打地鼠模式", PlayerData.Instance.Best_time_Whac_A_Mole);
        PlayerPrefs.SetInt("分享次数", PlayerData.Instance.ShareTime);
        PlayerPrefs.SetInt("抽奖次数", PlayerData.Instance.SweepstakesTime);
        PlayerPrefs.SetInt("礼物次数", PlayerData.Instance.num_getgift);
        PlayerPrefs.SetString("目标时间", PlayerData.Instance.targetTime.ToFileTime().ToString());
        // The string always starts with id 0, and Sheep entries are skipped; for example, [Sheep,
        // Dog] saves "0_" followed by Dog's number.
        string str = "0";
        foreach (AnimalSpecies id in PlayerData.Instance.ownAnimal)
        {
            if (id == AnimalSpecies.Sheep)
            {
                continue;
            }
            str = str + "_" + (int)id;
        }
        PlayerPrefs.SetString("拥有动物", str);
        PlayerPrefs.SetFloat("总时长", TimeManager.Instance.curTime);
        PlayerPrefs.SetInt("去广告成功", PlayerData.Instance.removeAdsSuccess);
        PlayerPrefs.SetInt("第一次时间模式", PlayerData.Instance.isFirst_TimeMode);
        PlayerPrefs.SetInt("第一次无尽模式", PlayerData.Instance.isFirst_EndlessMode);
        PlayerPrefs.SetInt("第一次快点模式", PlayerData.Instance.isFirst_Whac_A_Mole);


        // Written as 1 or 0 to match the == 1 test in InitData.
        if (AudioManager.Instance.hasMusic)
        {
            PlayerPrefs.SetInt("音乐", 1);
        }
        else if(!AudioManager.Instance.hasMusic)
        {
            PlayerPrefs.SetInt("音乐", 0);
        }
        if (AudioManager.Instance.hasNoise)
        {
            PlayerPrefs.SetInt("音效", 1);
        }
        else if (!AudioManager.Instance.hasNoise)
        {
            PlayerPrefs.SetInt("音效", 0);
        }
    }
}
