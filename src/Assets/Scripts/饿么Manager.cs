/*
 * Drives a takeout simulation through the single instance in 单例. Each second 統計逻辑 adds exposures
 * from the rate texts, rolls visits and orders per person, and appends generated orders to
 * list饿么新订单. Another coroutine turns unshown orders into cards, and each card's 60-second
 * countdown or confirm button credits its profit to the fund text. Bid, coupon and
 * delivery-discount settings are loaded from a JSON file at start and rewritten after each tick.
 * Most values are re-parsed from their UI Text fields before use, so those texts act as the stored
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class 饿么Manager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake; the panels and the bid coroutine write rates through it.
    /// </summary>
    public static 饿么Manager 单例;
    public 竞价推广Panel_饿么 panel竞价推广;

    public Text text总资金;
    double 总资金;

    public Text text预估曝光率;
    public Text text预估进店率;
    public Text text预估下单率;
    public Text text曝光人数;
    public Text text进店率;
    public Text text进店人数;
    public Text text下单率;
    public Text text下单人数;
    public Text text镁团利润;

    //预估曝光率
    public int 预估曝光率;
    //曝光人数
    int 曝光人数;
    //预估进店率
    public int 预估进店率;
    //进店人数
    int 进店人数;
    //进店率
    double 进店率;
    //预估下单率
    public int 预估下单率;
    //下单人数
    int 下单人数;
    //下单率
    double 下单率;
    //饿么利润
    double 饿么利润;

    public Text text规模;
    int 超市规模;

    public Text text商家券;
    public Text text立减配送;

    /// <summary>
    /// Overwritten every second by the bid coroutine and charged against each new order.
    /// </summary>
    public double 竞价推广;
    int 商家券;
    int 立减配送;

    //新订单
    public Transform transform新订单;
    public GameObject item新订单;
    public GameObject item订单商品;
    /// <summary>
    /// Orders are appended and never removed, so the display coroutine rescans all of them every
    /// second.
    /// </summary>
    List<Data新订单> list饿么新订单 = new List<Data新订单>();
    List<Data镁团活动> list饿么活动 = new List<Data镁团活动>();

    /// <summary>
    /// Any later instance destroys its GameObject, leaving the first as 单例.
    /// </summary>
    private void Awake()
    {
        if (单例 == null)
        {
            单例 = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// StartCoroutine runs each coroutine to its first yield at once, so the first statistics pass
    /// parses the rate texts before 饿么活动读取 fills them.
    /// </summary>
    void Start()
    {
        StartCoroutine(统计逻辑());
        StartCoroutine(panel竞价推广.竞价推广商圈出价());
        StartCoroutine(饿么外卖显示订单逻辑());
        饿么活动读取();
    }

    IEnumerator 统计逻辑()
    {
        while (true)
        {
            预估曝光率 = int.Parse(text预估曝光率.text);
            曝光人数 += 预估曝光率;
            text曝光人数.text = 曝光人数 + "";

            预估进店率 = int.Parse(text预估进店率.text);
            预估下单率 = int.Parse(text预估下单率.text);

            进店逻辑();

            yield return new WaitForSeconds(1);
            饿么活动存储();
        }
    }

    //进店逻辑
    void 进店逻辑()
    {
        // There is one roll per exposed person. Integer Random.Range excludes the maximum, so 1 to
        // 100 makes the rate a percentage; for example, 16 passes about 16 in 100.
        for (int i = 0; i < 预估曝光率; i++)
        {
            if (UnityEngine.Random.Range(1, 101) <= 预估进店率)
            {
                进店人数++;
                text进店人数.text = 进店人数 + "";
                // This is a cumulative ratio; for example, 3 visitors out of 40 exposures gives
                // 7.5.
                进店率 = (double)进店人数 / 曝光人数 * 100;
                text进店率.text = Math.Round(进店率, 1) + "";

                下单逻辑();
            }
        }
    }

    //下单逻辑
    void 下单逻辑()
    {
        // With no products the roll is skipped, so these visitors do not count toward orders.
        if (DataManager._Instance.list超市商品.Count <= 0) return;
        if (UnityEngine.Random.Range(1, 101) <= 预估下单率)
        {
            下单人数++;
            text下单人数.text = 下单人数 + "";
            下单率 = (double)下单人数 / 进店人数 * 100;
            text下单率.text = Math.Round(下单率, 1) + "";
            生成订单();
        }
    }

    //生成订单
    void 生成订单()
    {
        超市规模 = int.Parse(text规模.text);
        // The item count runs from 5 to the scale value inclusive.
        int 商品数 = UnityEngine.Random.Range(5, 超市规模 + 1);
        double 总收入 = 0;
        double 总成本 = 0;
        int 配送费 = 5;
        商家券 = int.Parse(text商家券.text);
        立减配送 = int.Parse(text立减配送.text);
        double 总利润 = 0;

        List<Data订单商品> templist = new List<Data订单商品>();
        for (int i = 0; i < 商品数; i++)
        {
            //从商品表随机拿1件出来
            if (DataManager._Instance.list超市商品.Count <= 0) continue;
 
            int tempRan = UnityEngine.Random.Range(0, DataManager._Instance.list超市商品.Count);
            String TempName = DataManager._Instance.list超市商品[tempRan].商品;
            double tempPrice = double.Parse(DataManager._Instance.list超市商品[tempRan].售价);
            double tempIn = double.Parse(DataManager._Instance.list超市商品[tempRan].进价);
            Data订单商品 tempData = new Data订单商品(TempName, 1);
            templist.Add(tempData);
            总收入 = 总收入 + tempPrice;
            总成本 = 总成本 + tempIn;
            // Recomputed on each pass, so the last pass holds the total. Items priced 10 and 8
            // costing 6 and 5, with bid 0.5, coupon 2 and discount 1, give 18 + 5 - 11 - 0.5 - 2 -
            // 1 = 8.5.
            总利润 = 总收入 + 配送费 - 总成本 - 竞价推广 - 商家券 - 立减配送;
        }


        Data新订单 tempOrder = new Data新订单(templist, 总收入, 总成本, 配送费, 总利润, 竞价推广, 商家券, 立减配送, 60, false);
        list饿么新订单.Add(tempOrder);
    }

    IEnumerator 饿么外卖显示订单逻辑()
    {
        while (true)
        {
            if (list饿么新订单.Count > 0)
            {
                for (int i = 0; i < list饿么新订单.Count; i++)
                {
                    // Shown orders stay listed; the flag keeps each one from being instantiated
                    // twice.
                    if (list饿么新订单[i].是否展示过 == false)
                    {
                        list饿么新订单[i].是否展示过 = true;
                        // The prefab needs children with exactly these names, including
                        // 商品Panel/ScrollRect/Layout, or the lookups fail.
                        GameObject temp新订单 = Instantiate(item新订单, transform新订单);
                        temp新订单.transform.Find("总收入").GetComponent<Text>().text = Math.Round(list饿么新订单[i].总收入, 1) + "";
                        temp新订单.transform.Find("总成本").GetComponent<Text>().text = Math.Round(list饿么新订单[i].总成本, 1) + "";
                        temp新订单.transform.Find("配送费").GetComponent<Text>().text = list饿么新订单[i].配送费 + "";
                        temp新订单.transform.Find("竞价推广").GetComponent<Text>().text = list饿么新订单[i].竞价推广 + "";
                        temp新订单.transform.Find("商家券").GetComponent<Text>().text = list饿么新订单[i].商家券 + "";
                        temp新订单.transform.Find("立减配送").GetComponent<Text>().text = list饿么新订单[i].立减配送 + "";
                        temp新订单.transform.Find("总利润").GetComponent<Text>().text = Math.Round(list饿么新订单[i].总利润, 1) + "";
                        Text text倒计时 = temp新订单.transform.Find("倒计时").GetComponent<Text>();
                        StartCoroutine(倒计时(60, text倒计时, temp新订单));
                        // temp新订单 is declared inside the loop, so each listener captures its own
                        // card.
                        temp新订单.transform.Find("确认Button").GetComponent<Button>().onClick.AddListener(
                        delegate 
                        {
                            OnButton确认(temp新订单);
                        });

                        Transform transform商品Layout = temp新订单.transform.Find("商品Panel").Find("ScrollRect").Find("Layout");

                        for (int j = 0; j < list饿么新订单[i].List.Count; j++)
                        {
                            GameObject temp = Instantiate(item订单商品, transform商品Layout);
                            temp.transform.Find("商品").GetComponent<Text>().text = list饿么新订单[i].List[j].商品;
                            temp.transform.Find("数量").GetComponent<Text>().text =  1 + "";
                        }

                        AudioManager._Instance.镁团外卖来新订单啦();
                    }
                }
            }
            yield return new WaitForSeconds(1f);
        }
    }

    IEnumerator 倒计时(int time, Text text倒计时, GameObject temp新订单)
    {
        while (time > 0)
        {
            // A card destroyed by OnButton确认 compares equal to null, which ends the countdown so
            // its profit is not credited twice.
            if (temp新订单 == null) yield break;
            time--;
            if (text倒计时 != null)
            {
                text倒计时.text = time +"";
            }
            
            if (time <= 0)
            {
                总资金 = double.Parse(text总资金.text);
                // Profit comes from the card text, which was already rounded to 1 decimal, not
                // from the order record.
                double tempPrice = double.Parse(temp新订单.transform.Find("总利润").GetComponent<Text>().text);
                总资金 = 总资金 + Math.Round(tempPrice, 1);
                text总资金.text = Math.Round(总资金, 2) + "";

                饿么利润 = 饿么利润 + tempPrice;
                text镁团利润.text = 饿么利润 + "";

                Destroy(temp新订单);
                AudioManager._Instance.背景音乐();
            }
            yield return new WaitForSeconds(1f);
        }
    }

    //确定订单完成按钮
    void OnButton确认(GameObject temp新订单)
    {
        // Credits the profit the same way as a countdown reaching zero.
        总资金 = double.Parse(text总资金.text);
        double tempPrice = double.Parse(temp新订单.transform.Find("总利润").GetComponent<Text>().text);
        总资金 = 总资金 + Math.Round(tempPrice, 1);
        text总资金.text = Math.Round(总资金, 2) + "";

        饿么利润 = 饿么利润 + tempPrice;
        text镁团利润.text = 饿么利润 + "";
        Destroy(temp新订单);
        AudioManager._Instance.背景音乐();
    }
    #region 活动
    void 饿么活动读取()
    {
        string tempPath = Application.persistentDataPath + "/饿么活动.txt";
        if (File.Exists(tempPath))
        {

            string tempStr = File.ReadAllText(tempPath);
            JsonData jsonData = JsonMapper.ToObject(tempStr);

            for (int i = 0; i < jsonData.Count; i++)
            {

                // Regex.Unescape turns escape sequences in each element back into characters
                // before mapping; only element 0 is applied below.
                Data镁团活动 temp = JsonMapper.ToObject<Data镁团活动>(Regex.Unescape(jsonData[i].ToJson()));
                list饿么活动.Add(temp);
            }

            panel竞价推广.text平常价.text = Math.Round(list饿么活动[0].平常价, 1) + "";
            panel竞价推广.text午高峰.text = Math.Round(list饿么活动[0].午高峰, 1) + "";
            panel竞价推广.text晚高峰.text = Math.Round(list饿么活动[0].晚高峰, 1) + "";
            panel竞价推广.text夜高峰.text = Math.Round(list饿么活动[0].夜高峰, 1) + "";
            panel竞价推广.平常价 = list饿么活动[0].平常价;
            panel竞价推广.午高峰 = list饿么活动[0].午高峰;
            panel竞价推广.晚高峰 = list饿么活动[0].晚高峰;
            panel竞价推广.夜高峰 = list饿么活动[0].夜高峰;

            text商家券.text = list饿么活动[0].商家券 + "";
            text立减配送.text = list饿么活动[0].立减配送 + "";

            // The rates follow the panels' steps of 2; for example, 3 coupons give 10 + 6 = 16 and
            // 2 discounts give 5 + 4 = 9.
            预估进店率 = 10 + list饿么活动[0].商家券 * 2;
            text预估进店率.text = 预估进店率 + "";
            预估下单率 = 5 + list饿么活动[0].立减配送 * 2;
            text预估下单率.text = 预估下单率 + "";
        }
        else
        {
            // Without a saved file the rates start at the panels' lower bounds.
            预估进店率 = 10;
            text预估进店率.text = 预估进店率 + "";
            预估下单率 = 5;
            text预估下单率.text = 预估下单率 + "";
        }
    }

    public void 饿么活动存储()
    {
        // Refreshing the panel fields from their texts keeps the bid coroutine comparing against
        // what the UI shows.
        panel竞价推广.平常价 = double.Parse(panel竞价推广.text平常价.text);
        panel竞价推广.午高峰 = double.Parse(panel竞价推广.text午高峰.text);
        panel竞价推广.晚高峰 = double.Parse(panel竞价推广.text晚高峰.text);
        panel竞价推广.夜高峰 = double.Parse(panel竞价推广.text夜高峰.text);
        商家券 = int.Parse(text商家券.text);
        立减配送 = int.Parse(text立减配送.text);
        Data镁团活动 temp = new Data镁团活动(panel竞价推广.平常价, panel竞价推广.午高峰, panel竞价推广.晚高峰, panel竞价推广.夜高峰, 商家券,
            立减配送);
        list饿么活动.Clear();
        list饿么活动.Add(temp);

        // The file is overwritten with one entry on every call, once per second from 统计逻辑.
        string json = Regex.Unescape(JsonMapper.ToJson(list饿么活动));
        StreamWriter writer = File.CreateText(Application.persistentDataPath + "/饿么活动.txt");
        writer.Write(json);
        writer.Close();
    }
    #endregion

}
