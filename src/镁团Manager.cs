/*
 * Simulates the delivery platform. Once a second it turns exposure into store visits and visits
 * into orders by percentage rolls, and builds each order from random supermarket goods with its
 * profit after promotion costs. Each order is shown as a card and settled into total funds when
 * confirmed or when its countdown ends. Rates and settings live in UI Texts that the panels write
 * and this class re-reads. Bid and subsidy settings are loaded from and saved to a JSON file under
 * the persistent data path.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class 镁团Manager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake by the first instance, which the panels reach for rates and Texts; any later
    /// instance destroys its own GameObject.
    /// </summary>
    public static 镁团Manager 单例;
    //竞价推广Panel
    public 竞价推广Panel panel竞价推广;
    //中间收入结构
    public Text text总资金;
    private double 总资金;
    //------------------------------------------------
    //统计结构
    //商圈竞价的曝光人数
    public Text text预估曝光率;
    public Text text预估进店率;
    public Text text预估下单率;

    //------------------------------------------------
    public Text text曝光人数;
    public Text text进店率;
    public Text text进店人数;
    public Text text下单率;
    public Text text下单人数;
    public Text text镁团利润;
    //------------------------------------------------
    public int 预估曝光率;
    private int 曝光人数;
    public int 预估进店率;
    private int 进店人数;
    private double 进店率;
    public int 预估下单率;
    private int 下单人数;
    private double 下单率;
    private double 镁团利润;
    //------------------------------------------------
    //生成订单规模
    public Text text规模;
    private int 超市规模;
    //平台补贴活动
    public Text text商家券;
    public Text text立减配送;

    /// <summary>
    /// Per-order bid cost, rewritten each second by the bidding coroutine.
    /// </summary>
    public double 竞价推广;
    private int 商家券;
    private int 立减配送;
    //订单--------------------------------------------
    private List<Data新订单> list镁团新订单 = new List<Data新订单>();
    public Transform transform新订单;
    public GameObject item新订单;
    public GameObject item订单商品;

    private List<Data镁团活动> list镁团活动 = new List<Data镁团活动>();
    private void Awake()
    {
        if (单例 == null)
        {
            单例 = this;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    private void Start()
    {
        // StartCoroutine runs each coroutine up to its first yield at once, so the first
        // statistics tick reads the rate Texts before 镁团活动读取 fills them from the save.
        StartCoroutine(统计逻辑());
        StartCoroutine(panel竞价推广.竞价推广商圈出价());

        StartCoroutine(镁团外卖显示订单逻辑());
        镁团活动读取();
    }

    /// <summary>
    /// 统计逻辑
    /// </summary>
    IEnumerator 统计逻辑()
    {
        while (true)
        {
            // Each tick re-reads the rates from the Texts the panels update, overwriting the
            // public ints.
            预估曝光率 = int.Parse(text预估曝光率.text);
            曝光人数 += 预估曝光率;
            text曝光人数.text = "" + 曝光人数;

            预估进店率 = int.Parse(text预估进店率.text);
            预估下单率 = int.Parse(text预估下单率.text);

            进店逻辑();
            yield return new WaitForSeconds(1);
        }
    }
    /// <summary>
    /// 预估进店逻辑
    /// </summary>
    private void 进店逻辑()
    {
        for (int i = 0; i < 预估曝光率; i++)
        {
            // Integer Random.Range excludes its top, giving 1 to 100, so a rate of 14 means a 14%
            // chance per exposed person.
            int index = Random.Range(1, 101);
            if (index <= 预估进店率)
            {
                进店人数++;
                text进店人数.text = "" + 进店人数;

                // Cumulative percentage: 3 entries out of 40 exposures shows 7.5.
                进店率 = (double)进店人数 / 曝光人数 * 100;
                text进店率.text = "" + System.Math.Round(进店率, 1);

                下单逻辑();
            }
        }
    }
    /// <summary>
    /// 预估下单逻辑
    /// </summary>
    private void 下单逻辑()
    {
        // Without goods no order can be built, so the roll is skipped.
        if (DataManager._Instance.list超市商品.Count <= 0)
        {
            return;
        }
        int index = Random.Range(1, 101);
        if (index <= 预估下单率)
        {
            下单人数++;
            text下单人数.text = "" + 下单人数;

            // Entries are at least 1 here, since this runs only after an entry.
            下单率 = (double)下单人数 / 进店人数 * 100;
            text下单率.text = "" + System.Math.Round(下单率, 1);

            生成订单();
        }
    }
    /// <summary>
    /// 生成订单
    /// </summary>
    private void 生成订单()
    {
        超市规模 = int.Parse(text规模.text);
        // From 5 up to the shown scale, inclusive; items are picked with replacement, quantity 1
        // each.
        int 商品数 = Random.Range(5, 超市规模 + 1);
        //总收入
        double totalSale = 0;
        //总成本
        double totalPurchase = 0;
        //配送费
        int 配送费 = 5;
        //商家券
        商家券 = int.Parse(text商家券.text);
        //立减配送
        立减配送 = int.Parse(text立减配送.text);
        //总利润
        double totalProfit = 0;
        List<Data订单商品> list订单商品 = new List<Data订单商品>();
        for (int i = 0; i < 商品数; i++)
        {
            if (DataManager._Instance.list超市商品.Count > 0)
            {
                int rIndex = Random.Range(0, DataManager._Instance.list超市商品.Count);
                string 商品 = DataManager._Instance.list超市商品[rIndex].商品;
                double 售价 = double.Parse(DataManager._Instance.list超市商品[rIndex].售价);
                double 进价 = double.Parse(DataManager._Instance.list超市商品[rIndex].进价);

                Data订单商品 data订单商品 = new Data订单商品(商品, 1);
                list订单商品.Add(data订单商品);

                totalSale += 售价;
                totalPurchase += 进价;
                // Recomputed after every item, so the last value stands: sales + 5 delivery − cost
                // − bid − coupon − discount. Items selling 10 and 8 that cost 6 and 5, with bid
                // 0.8, coupon 3 and discount 2, give 18 + 5 − 11 − 0.8 − 3 − 2 = 6.2.
                totalProfit = totalSale + 配送费 - totalPurchase - 竞价推广 - 商家券 - 立减配送;
            }
        }
        // The bid and subsidies are stored as they stand now, so later setting changes leave this
        // order alone.
        Data新订单 data = new Data新订单(list订单商品, totalSale, totalPurchase, 配送费, totalProfit, 竞价推广, 商家券, 立减配送, 60, false);
        list镁团新订单.Add(data);
    }
    IEnumerator 镁团外卖显示订单逻辑()
    {
        while (true)
        {
            if (list镁团新订单.Count > 0)
            {
                for (int i = 0; i < list镁团新订单.Count; i++)
                {
                    if (!list镁团新订单[i].是否展示过)
                    {
                        // The flag is set before the card is built, so the next scan skips this
                        // order.
                        list镁团新订单[i].是否展示过 = true;
                        GameObject temp新订单 = Instantiate(item新订单, transform新订单);

                        temp新订单.transform.Find("总收入").GetComponent<Text>().text =
                            ""+System.Math.Round(list镁团新订单[i].总收入,1);
                        temp新订单.transform.Find("总成本").GetComponent<Text>().text =
                            "" + System.Math.Round(list镁团新订单[i].总成本, 1);
                        temp新订单.transform.Find("配送费").GetComponent<Text>().text =
                            "" + list镁团新订单[i].配送费;
                        temp新订单.transform.Find("竞价推广").GetComponent<Text>().text =
                            "" + list镁团新订单[i].竞价推广;
                        temp新订单.transform.Find("商家券").GetComponent<Text>().text =
                            "" + list镁团新订单[i].商家券;
                        temp新订单.transform.Find("立减配送").GetComponent<Text>().text =
                            "" + list镁团新订单[i].立减配送;
                        temp新订单.transform.Find("总利润").GetComponent<Text>().text =
                            "" + System.Math.Round(list镁团新订单[i].总利润, 1);
                        Text text倒计时 = temp新订单.transform.Find("倒计时").GetComponent<Text>();
                        StartCoroutine(倒计时(60, text倒计时, temp新订单));

                        temp新订单.transform.Find("确认Button").GetComponent<Button>().
                            onClick.AddListener(() => { OnButton确认(temp新订单); });

                        // The card prefab must contain these child names, including this path, for
                        // the lookups to succeed.
                        Transform parent = temp新订单.transform.Find("商品Panel").Find("ScrollRect").Find("Layout");
                        for (int j = 0; j < list镁团新订单[i].List.Count; j++)
                        {
                            GameObject temp订单商品 = Instantiate(item订单商品, parent);
                            temp订单商品.transform.Find("商品").GetComponent<Text>().text = list镁团新订单[i].List[j].商品;
                            temp订单商品.transform.Find("数量").GetComponent<Text>().text = "" + 1;
                        }

                        AudioManager._Instance.镁团外卖来新订单啦();
                    }
                }
            }
            yield return new WaitForSeconds(1);
        }
    }
    /// <summary>
    /// 计时订单倒计时逻辑
    /// </summary>
    IEnumerator 倒计时(int time, Text text倒计时, GameObject temp新订单)
    {
        while (time > 0)
        {
            // A destroyed GameObject compares equal to null in Unity, so a confirmed order is not
            // settled again here.
            if (temp新订单 == null)
            {
                yield break;
            }
            // The first decrement happens before any wait, so the card shows 59 at once and
            // settles about 59 seconds later.
            time--;
            if (text倒计时 != null)
            {
                text倒计时.text = "" + time;
            }
            if (time <= 0)
            {
                总资金 = double.Parse(text总资金.text);
                // Profit is read from the card's Text, which already shows it rounded to one
                // decimal.
                double 总利润 = double.Parse(temp新订单.transform.Find("总利润").GetComponent<Text>().text);
                总资金 += System.Math.Round(总利润, 1);
                text总资金.text = "" + System.Math.Round(总资金, 2);

                镁团利润 += 总利润;
                text镁团利润.text = "" + 镁团利润;

                Destroy(temp新订单);
                AudioManager._Instance.背景音乐();
            }
            yield return new WaitForSeconds(1);
        }
    }
    private void OnButton确认(GameObject temp新订单)
    {
        // Settles exactly as the countdown does at zero, then removes the card.
        总资金 = double.Parse(text总资金.text);
        double 总利润 = double.Parse(temp新订单.transform.Find("总利润").GetComponent<Text>().text);
        总资金 += System.Math.Round(总利润, 1);
        text总资金.text = "" + System.Math.Round(总资金, 2);

        镁团利润 += 总利润;
        text镁团利润.text = "" + 镁团利润;

        Destroy(temp新订单);
        AudioManager._Instance.背景音乐();
    }

    /// <summary>
    /// 镁团活动读取
    /// </summary>
    private void 镁团活动读取()
    {
        string savePath = Application.persistentDataPath + "/镁团活动.txt";
        if (File.Exists(savePath))
        {
            // Every entry in the saved array is loaded, but only the first is applied.
            JsonData jd = JsonMapper.ToObject(File.ReadAllText(savePath));
            for (int i = 0; i < jd.Count; i++)
            {
                Data镁团活动 data = JsonMapper.ToObject<Data镁团活动>(Regex.Unescape(jd[i].ToJson()));
                list镁团活动.Add(data);
            }
            panel竞价推广.text平常价.text = "" + System.Math.Round(list镁团活动[0].平常价, 1);
            panel竞价推广.text午高峰.text = "" + System.Math.Round(list镁团活动[0].午高峰, 1);
            panel竞价推广.text晚高峰.text = "" + System.Math.Round(list镁团活动[0].晚高峰, 1);
            panel竞价推广.text夜高峰.text = "" + System.Math.Round(list镁团活动[0].夜高峰, 1);
            panel竞价推广.平常价 = list镁团活动[0].平常价;
            panel竞价推广.午高峰 = list镁团活动[0].午高峰;
            panel竞价推广.晚高峰 = list镁团活动[0].晚高峰;
            panel竞价推广.夜高峰 = list镁团活动[0].夜高峰;

            text商家券.text = "" + list镁团活动[0].商家券;
            text立减配送.text = "" + list镁团活动[0].立减配送;

            // Rebuilt with the panels' step rule: 3 coupons give 10 + 3 × 2 = 16, and 2 discounts
            // give 5 + 2 × 2 = 9.
            预估进店率 = 10 + list镁团活动[0].商家券 * 2;
            text预估进店率.text = "" + 预估进店率;
            预估下单率 = 5 + list镁团活动[0].立减配送 * 2;
            text预估下单率.text = "" + 预估下单率;
        }
        else
        {
            // Without a save, the rates take their zero-subsidy values, and the bid and subsidy
            // Texts keep their scene contents.
            预估进店率 = 10;
            text预估进店率.text = "" + 预估进店率;
            预估下单率 = 5;
            text预估下单率.text = "" + 预估下单率;
        }
    }
    public void 镁团活动存储()
    {
        panel竞价推广.平常价 = double.Parse(panel竞价推广.text平常价.text);
        panel竞价推广.午高峰 = double.Parse(panel竞价推广.text午高峰.text);
        panel竞价推广.晚高峰 = double.Parse(panel竞价推广.text晚高峰.text);
        panel竞价推广.夜高峰 = double.Parse(panel竞价推广.text夜高峰.text);

        商家券 = int.Parse(text商家券.text);
        立减配送 = int.Parse(text立减配送.text);

        Data镁团活动 data = new Data镁团活动(panel竞价推广.平常价, panel竞价推广.午高峰,
            panel竞价推广.晚高峰, panel竞价推广.夜高峰, 商家券, 立减配送);
        // Reduced to this one entry, so the file holds a one-element array.
        list镁团活动.Clear();
        list镁团活动.Add(data);

        // Unescaping keeps non-ASCII text readable in the file; File.CreateText overwrites any
        // earlier save.
        string str = Regex.Unescape(JsonMapper.ToJson(list镁团活动));
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/镁团活动.txt");
        sw.Write(str);
        sw.Close();
    }
}
