/*
 * Drives two on-screen countdowns, each refreshed once per second by a coroutine started in Start.
 * One counts fiveMinute down every frame and shows it as mm:ss in text_Lottery, holding at 00:00
 * once it runs out. The other keeps its own clock dt and shows the time left until
 * PlayerData.Instance.targetTime in text; when that time is reached it shows zero, sets couldOpen
 * and ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GiftTimeController : MonoBehaviour
{

    private static GiftTimeController instance;
    public static GiftTimeController Instance
    {
        get
        {
            return instance;
        }
    }
    public Text text;
    public DateTime dt;
    public bool couldOpen = false;
    public Text text_Lottery;
    public float fiveMinute = 60;

    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        _GiftTimeController();
        UpdateSecond();
    }

    void Update()
    {
        // Decrements every frame regardless of the display coroutine, so the value keeps going
        // below zero.
        fiveMinute -= Time.deltaTime;
    }
    public void UpdateSecond()
    {
        StartCoroutine("UpdateSecondIE");
    }
    IEnumerator UpdateSecondIE()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (fiveMinute > 0)
            {
                // Example: fiveMinute 65.4 gives "1:5", which the padding below turns into
                // "01:05".
                string[] str = ((int)(fiveMinute / 60) + ":" + ((int)fiveMinute % 60)).Split(':');
                if (str[0].Length == 1)
                {
                    str[0] = "0" + str[0];
                }
                if (str[1].Length == 1)
                {
                    str[1] = "0" + str[1];
                }
                text_Lottery.text = str[0] + ":" + str[1];
            }
            else if (fiveMinute <= 0)
            {
                text_Lottery.text = "00:00";
            }
        }
    }
    //下一次抽奖-----------
    public void _GiftTimeController()
    {
        StartCoroutine("GiftTime");
    }
    IEnumerator GiftTime()
    {
        dt = DateTime.Now;
        while (true)
        {
            yield return new WaitForSeconds(1f);
            // dt advances a fixed second per tick instead of rereading the system clock, so it can
            // drift from real time.
            dt = dt.AddSeconds(1);
            TimeSpan dif = PlayerData.Instance.targetTime - dt;//用目的时间 减去 当前时间 得到一个时间差
            if (dif > TimeSpan.Zero)//时间差 大于 0 意味着 当前系统时间还没有到目的时间
            {
                // Drops the fractional seconds, e.g. "00:04:59.8500000" becomes "00:04:59".
                text.text = dif.ToString().Remove(dif.ToString().IndexOf("."));
                couldOpen = false;
            }
            else//到达目的时间
            {
                dif = TimeSpan.Zero;
                text.text = dif.ToString();
                couldOpen = true;

                _StopGiftTime();
                break;
            }
        }
    }
    //抽奖结束-------------
    public void _StopGiftTime()
    {
        StopCoroutine("GiftTime");
    }
    public void DtToZero()
    {
        // Formatting to a date string and parsing it back resets dt to midnight of the same day.
        dt = DateTime.Parse(dt.ToString("yyyy-MM-dd"));
    }
}
