/*
 * Runs the promotion auction. Once a second, a coroutine started by the manager draws a random
 * rival bid for the current period and compares it with the player's bid. The outcome sets the
 * manager's exposure rate, and the player's bid becomes the manager's per-order cost. Four pairs
 * of stepper buttons adjust the bids, which are kept in both the public double fields and their
 * Texts; the manager also writes these fields when it loads or saves settings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class 竞价推广Panel : MonoBehaviour
{
    //商圈出价
    public Text text商圈出价;
    /// <summary>
    /// Holds the current period label; only 正常, 午高峰, 晚高峰 and 夜高峰 select a branch in the bidding
    /// loop.
    /// </summary>
    public Text text高峰;

    //平常价
    public Text text平常价;
    /// <summary>
    /// Off-peak bid, kept in 0 to 1 at one decimal; the peak bids below use 0 to 3.
    /// </summary>
    public double 平常价;
    //午高峰
    public Text text午高峰;
    public double 午高峰;
    //晚高峰
    public Text text晚高峰;
    public double 晚高峰;
    //夜高峰
    public Text text夜高峰;
    public double 夜高峰;
    public Button button平常价加, button平常价减;
    public Button button午高峰加, button午高峰减;
    public Button button晚高峰加, button晚高峰减;
    public Button button夜高峰加, button夜高峰减;
    /// <summary>
    /// Each button passes its period and its own GameObject name, so a click changes a bid only if
    /// the button is named 加 or 减.
    /// </summary>
    void Start()
    {
        button平常价加.onClick.AddListener(() => { OnButton玩家出价逻辑("平常价", button平常价加.name); });
        button平常价减.onClick.AddListener(() => { OnButton玩家出价逻辑("平常价", button平常价减.name); });
        button午高峰加.onClick.AddListener(() => { OnButton玩家出价逻辑("午高峰", button午高峰加.name); });
        button午高峰减.onClick.AddListener(() => { OnButton玩家出价逻辑("午高峰", button午高峰减.name); });
        button晚高峰加.onClick.AddListener(() => { OnButton玩家出价逻辑("晚高峰", button晚高峰加.name); });
        button晚高峰减.onClick.AddListener(() => { OnButton玩家出价逻辑("晚高峰", button晚高峰减.name); });
        button夜高峰加.onClick.AddListener(() => { OnButton玩家出价逻辑("夜高峰", button夜高峰加.name); });
        button夜高峰减.onClick.AddListener(() => { OnButton玩家出价逻辑("夜高峰", button夜高峰减.name); });
    }
    /// <summary>
    /// Loops forever, waiting one second before each round; it runs on the manager that started it.
    /// </summary>
    public IEnumerator 竞价推广商圈出价()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            string temp高峰 = text高峰.text;
            if (temp高峰 == "正常")
            {
                // The rival bid is rounded to one decimal before both display and comparison, and
                // ties go to the player: a bid of 0.7 beats a roll of 0.73, shown as 0.7.
                float 商家出价 = Random.Range(0.5f, 1f);
                text商圈出价.text = "" + System.Math.Round(商家出价, 1);

                if (平常价 >= System.Math.Round(商家出价, 1))
                {
                    // Winning off-peak gives exposure 2, winning any peak gives 4, and losing
                    // gives 1.
                    镁团Manager.单例.预估曝光率 = 2; 
                }
                else
                {
                    镁团Manager.单例.预估曝光率 =1;
                }
                // Win or lose, the player's bid is charged against every order generated
                // afterwards.
                镁团Manager.单例.竞价推广 = 平常价;
            }
            if (temp高峰 == "午高峰")
            {
                float 商家出价 = Random.Range(2f, 3f);
                text商圈出价.text = "" + System.Math.Round(商家出价, 1);

                if (午高峰 >= System.Math.Round(商家出价, 1))
                {
                    镁团Manager.单例.预估曝光率 = 4;
                }
                else
                {
                    镁团Manager.单例.预估曝光率 = 1;
                }
                镁团Manager.单例.竞价推广 = 午高峰;
            }
            if (temp高峰 == "晚高峰")
            {
                float 商家出价 = Random.Range(2f, 3f);
                text商圈出价.text = "" + System.Math.Round(商家出价, 1);

                if (晚高峰 >= System.Math.Round(商家出价, 1))
                {
                    镁团Manager.单例.预估曝光率 = 4;
                }
                else
                {
                    镁团Manager.单例.预估曝光率 = 1;
                }
                镁团Manager.单例.竞价推广 = 晚高峰;
            }
            if (temp高峰 == "夜高峰")
            {
                float 商家出价 = Random.Range(2f, 3f);
                text商圈出价.text = "" + System.Math.Round(商家出价, 1);

                if (夜高峰 >= System.Math.Round(商家出价, 1))
                {
                    镁团Manager.单例.预估曝光率 = 4;
                }
                else
                {
                    镁团Manager.单例.预估曝光率 = 1;
                }
                镁团Manager.单例.竞价推广 = 夜高峰;
            }
            // With an unrecognised period label no branch runs, and the previous exposure rate is
            // redrawn unchanged.
            镁团Manager.单例.text预估曝光率.text = "" + 镁团Manager.单例.预估曝光率;
        }
    }
    /// <summary>
    /// Each branch starts from the bid shown in its Text, steps it by 0.1 and rounds to one decimal
    /// so repeated steps collect no binary error (0.2 + 0.1 stays 0.3), then clamps and writes it
    /// back.
    /// </summary>
    private void OnButton玩家出价逻辑(string parentName, string selfName)
    {
        if (parentName == "平常价")
        {
            平常价 = float.Parse(text平常价.text);
            if (selfName == "加")
            {
                平常价 = System.Math.Round(平常价 + 0.1, 1);
            }
            if (selfName == "减")
            {
                平常价 = System.Math.Round(平常价 - 0.1, 1);
            }
            if (平常价 < 0)
            {
                平常价 = 0;
            }
            // Each cap matches the top of that period's rival range: 1 off-peak, 3 at peaks.
            if (平常价 > 1)
            {
                平常价 = 1;
            }
            text平常价.text = "" + 平常价;
        }
        if (parentName == "午高峰")
        {
            午高峰 = float.Parse(text午高峰.text);
            if (selfName == "加")
            {
                午高峰 = System.Math.Round(午高峰 + 0.1, 1);
            }
            if (selfName == "减")
            {
                午高峰 = System.Math.Round(午高峰 - 0.1, 1);
            }
            if (午高峰 < 0)
            {
                午高峰 = 0;
            }
            if (午高峰 > 3)
            {
                午高峰 = 3;
            }
            text午高峰.text = "" + 午高峰;
        }
        if (parentName == "晚高峰")
        {
            晚高峰 = float.Parse(text晚高峰.text);
            if (selfName == "加")
            {
                晚高峰 = System.Math.Round(晚高峰 + 0.1, 1);
            }
            if (selfName == "减")
            {
                晚高峰 = System.Math.Round(晚高峰 - 0.1, 1);
            }
            if (晚高峰 < 0)
            {
                晚高峰 = 0;
            }
            if (晚高峰 > 3)
            {
                晚高峰 = 3;
            }
            text晚高峰.text = "" + 晚高峰;
        }
        if (parentName == "夜高峰")
        {
            夜高峰 = float.Parse(text夜高峰.text);
            if (selfName == "加")
            {
                夜高峰 = System.Math.Round(夜高峰 + 0.1, 1);
            }
            if (selfName == "减")
            {
                夜高峰 = System.Math.Round(夜高峰 - 0.1, 1);
            }
            if (夜高峰 < 0)
            {
                夜高峰 = 0;
            }
            if (夜高峰 > 3)
            {
                夜高峰 = 3;
            }
            text夜高峰.text = "" + 夜高峰;
        }
    }
}
