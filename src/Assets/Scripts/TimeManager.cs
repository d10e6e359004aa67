/*
 * Runs an in-game clock and date shown in Text fields. Every 3 real seconds one game minute
 * passes, and the carry moves through hours, days, months and years in fixed steps of 60, 24, 30
 * and 12. A second coroutine checks the hour each second and labels it as a peak period or as
 * normal. A single instance is kept in _Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimeManager : MonoBehaviour
{
    public static TimeManager _Instance;

    [Header("游戏时间")]
    public Text textYear;
    public Text textMouth;
    public Text textDay;
    public Text textHour;
    public Text textMinute;
    public Text text高峰;
    private int day = 1;
    private int mouth = 1;
    private int year = 2021;
    private int minute;
    private int hour;
    /// <summary>
    /// The first instance becomes _Instance; any later one destroys its own GameObject.
    /// </summary>
    private void Awake()
    {
        //实现单例模式
        if (_Instance == null)
        {
            _Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    void Start()
    {
        // The start date comes from the texts set in the scene, and int.Parse throws if any of
        // them is not a plain integer. Hour and minute always start at 0.
        year = int.Parse(textYear.text);
        mouth = int.Parse(textMouth.text);
        day = int.Parse(textDay.text);
        StartCoroutine(游戏时间显示());
        StartCoroutine(判断高峰期());
    }

    IEnumerator 游戏时间显示()
    {
        while (true)
        {
            yield return new WaitForSeconds(3f);
            // The order matters because each step checks the overflow left by the step before, so
            // one tick can carry all the way: 23:59 on day 30 of month 12 becomes 00:00 on day 1
            // of month 1 of the next year.
            Minute();
            Hour();
            Day();
            Mouth();
            Year();
        }
    }

    IEnumerator 判断高峰期()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);

            // Each pass starts from normal and a matching range overwrites it; the ranges do not
            // overlap, so at most one applies.
            text高峰.text = "正常";
            text高峰.color = Color.green;

            if (hour >= 10 && hour <= 13)
            {
                text高峰.text = "午高峰";
                text高峰.color = Color.red;
            }

            if (hour >= 17 && hour <= 19)
            {
                text高峰.text = "晚高峰";
                text高峰.color = Color.red;
            }

            if (hour >= 21 && hour <= 23)
            {
                text高峰.text = "夜高峰";
                text高峰.color = Color.red;
            }
        }
    }

    private void Minute()
    {
        minute++;
        // On overflow the minute text briefly reads 60, and Hour resets it to 00 in the same tick.
        if (minute <= 9)
        {
            textMinute.text = "0" + minute;
        }
        else
        {
            textMinute.text = "" + minute;
        }
    }
    private void Hour()
    {
        if (minute >= 60)
        {
            minute = 0;
            hour++;
            textMinute.text = "00";
        }
        if (hour <= 9)
        {
            textHour.text = "0" + hour;
        }
        else
        {
            textHour.text = "" + hour;
        }
    }
    private void Day()
    {
        if (hour >= 24)
        {
            hour = 0;
            day++;
            textHour.text = "00";
        }
        if (day <= 9)
        {
            textDay.text = "0" + day;
        }
        else
        {
            textDay.text = "" + day;
        }
    }
    private void Mouth()
    {
        // Every month has 30 days here.
        if (day > 30)
        {
            day = 1;
            mouth++;
            textDay.text = "01";
        }
        if (mouth <= 9)
        {
            textMouth.text = "0" + mouth;
        }
        else
        {
            textMouth.text = "" + mouth;
        }
    }
    private void Year()
    {
        if (mouth > 12)
        {
            mouth = 1;
            year++;
            textMouth.text = "01";
            textYear.text = "" + year;
        }
    }
}
