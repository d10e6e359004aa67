/*
 * GameManager is a single-instance MonoBehaviour that runs a simulated takeaway storefront. Awake
 * reloads saved values from JSON files into the UI labels. Start wires the pause and run toggles
 * and launches coroutines that tick once per interval: exposures grow, each new exposure may roll
 * into an entrant, and each entrant may roll into a cart and an order record in DataManager. UI
 * Text labels are the shared state: every coroutine parses money, prices, discounts and bids from
 * them, so they must always hold numbers. The save coroutines write those labels back to disk
 * every second, and Update runs the delivery countdown that credits profit.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.IO;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the first instance; a later instance destroys its own GameObject instead.
    /// </summary>
    public static GameManager _Instance;
    /// <summary>
    /// Assigned in the Inspector; Start launches a coroutine from each of these three, so none may
    /// be null when Start runs.
    /// </summary>
    public 镁团订单_Controller 镁团订单_controller;
    public 镁团数据_Controller 镁团数据_controller;
    public 镁团竞价推广_Controller 镁团竞价推广_controller;


    /// <summary>
    /// After any save tick each list holds exactly one record; after a load it holds whatever the
    /// file had, and only index 0 is applied to the UI.
    /// </summary>
    List<Data基础信息> list基础信息 = new List<Data基础信息>();
    List<Data镁团营销> list镁团营销 = new List<Data镁团营销>();
    List<Data镁团推广> list镁团推广 = new List<Data镁团推广>();




    //调用外面的组件
    [Header("暂停与开始")]
    Toggle togglePause;
    /// <summary>
    /// Found by hierarchy path in Start, and wired to each other so that switching one on switches
    /// the other off.
    /// </summary>
    Toggle toggleBegin;

    [Header("资金")]
    public Text text资金;//当前钱
    /// <summary>
    /// Profit summed over every order sent in the current delivery run; Update adds it to the money
    /// label and zeroes it when the countdown ends.
    /// </summary>
    public double 本次镁团配送总利润;
    public InputField input超市名;

    [Header("日期")]
    public Text textYear;
    public Text textMouth;
    public Text textDay;

    [Header("配送相关")]
    public Text text配送倒计时;
    /// <summary>
    /// Seconds left in the current delivery run, which 开始配送 extends rather than restarts.
    /// </summary>
    float 配送倒计时;
    bool 是否开始配送;


    /// <summary>
    /// ///////////镁团数据============================================
    /// </summary>
    [Header("镁团数据")]
    public float 进店率_预估;
    public float 下单率_预估;
    public float 曝光人数_总;
    /// <summary>
    /// Whole number of exposures gained in the last tick: the difference of the rounded running
    /// totals, not the fractional increment.
    /// </summary>
    float 曝光人数_当前;
    /// <summary>
    /// Entrants still waiting for their order roll; 预估下单率实时更新 consumes them and resets this to
    /// zero.
    /// </summary>
    public int 进店人数_当前;
    public int 进店人数_总;
    public float 进店率_真实;
    public int 下单人数_总;
    public int 付款人数_总;
    public double 今日镁团订单总金额;
    public double 今日镁团订单总利润;
    public int 镁团总订单;
    public int 镁团有效订单;

    [Header("镁团数据所需控件")]
    public Text text高峰;
    public Text text竞价_商圈;
    public Text text竞价_平常价;
    public Text text竞价_午高峰;
    public Text text竞价_晚高峰;
    public Text text竞价_夜高峰;
    public Text text满多少;
    public Text text减多少;
    public Text text基础配送费;
    public Text text起送价;

    [Header("镁团数据所需属性")]
    int 刷新界面间隔时长 = 1;
    /// <summary>
    /// ///////////镁团数据============================================
    /// </summary>

    void Awake()
    {
        if (_Instance == null)
        {
            _Instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

        // Loading in Awake puts saved values into the labels before any coroutine started in Start
        // first parses them.
        基础信息读取();
        镁团营销读取();
        镁团推广读取();

    }
    void Start()
    {
        togglePause = GameObject.Find("Canvas/控制Panel/Pause").GetComponent<Toggle>();
        toggleBegin = GameObject.Find("Canvas/控制Panel/Begin").GetComponent<Toggle>();
        togglePause.onValueChanged.AddListener(OnTogglePause);
        toggleBegin.onValueChanged.AddListener(OnToggleBegin);
        // Switching Pause on fires OnTogglePause, which sets timeScale to 0, so the simulation
        // starts frozen until Begin is switched on.
        togglePause.isOn = true;

        StartCoroutine(镁团订单_controller.时刻判断是否来单());

        StartCoroutine(镁团数据_controller.镁团数据更新());
        StartCoroutine(镁团竞价推广_controller.竞价推广商圈出价());
        StartCoroutine(曝光人数实时更新());
        StartCoroutine(预估进店率实时更新());
        StartCoroutine(预估下单率实时更新());


        StartCoroutine(基础信息存储());
        StartCoroutine(镁团营销存储());
        StartCoroutine(镁团推广存储());
    }

    void Update()
    {
        if (是否开始配送)
        {
            // When the run ends the profit is credited, and the same frame still subtracts
            // deltaTime; the int cast truncates that small negative value toward zero, so the
            // label shows 0.
            if (配送倒计时 <= 0f)
            {
                配送倒计时 = 0f;
                是否开始配送 = false;
                // The money label is the balance itself, so it must hold text that parses as a
                // double.
                double money = double.Parse(text资金.text);
                text资金.text = (money + 本次镁团配送总利润) + ""; //本次镁团配送总利润
                本次镁团配送总利润 = 0;
                镁团订单_controller.镁团订单已完成显示();
            }
            配送倒计时 -= Time.deltaTime * 1;
            text配送倒计时.text = (int)配送倒计时 + ""; //配送倒计时
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            // Speeds up both the deltaTime countdown and every WaitForSeconds coroutine; switching
            // Begin or Pause on later resets timeScale.
            Time.timeScale = 50;
            Debug.Log("加速成功");
        }
    }

    //先计算配送时间，订单的数据。在点击接单时已经被计算
    //等于点击配送后才开始计算并开始配送
    //让配送端开始配送的同时开始计算配送时间
    public void 开始配送(float 距离, double 本单利润, double temp商品金额)
    {
        是否开始配送 = true;
        // Example: an order 2 away adds 30 seconds; if 10 seconds remain and another order 1 away
        // is sent, the run lasts 25 more seconds.
        配送倒计时 += 距离 * 15; //倒计时时间会累计
        本次镁团配送总利润 += 本单利润;

        今日镁团订单总利润 += 本单利润;
        今日镁团订单总金额 += temp商品金额;
        镁团有效订单 += 1;

    }




    /// <summary>
    /// Adds a fixed natural share plus a bid-driven share to a fractional running total, then
    /// counts how many whole people that crossed. Example: total 1.4 growing to 1.6 gives
    /// Round(1.6) − Round(1.4) = 2 − 1 = 1 new exposure. A peak label matching none of the four
    /// strings leaves the bid at 0.
    /// </summary>
    IEnumerator 曝光人数实时更新()
    {
        while (true)
        {
            yield return new WaitForSeconds(刷新界面间隔时长);


            string text_高峰 = text高峰.text;
            float 曝光量 = float.Parse(text竞价_商圈.text);
            float 平常价 = float.Parse(text竞价_平常价.text);
            float 午高峰 = float.Parse(text竞价_午高峰.text);
            float 晚高峰 = float.Parse(text竞价_晚高峰.text);
            float 夜高峰 = float.Parse(text竞价_夜高峰.text);
            float 当前出价 = 0;

            if (text_高峰 == "正常") { 当前出价 = 平常价; }
            if (text_高峰 == "午高峰") { 当前出价 = 午高峰; }
            if (text_高峰 == "晚高峰") { 当前出价 = 晚高峰; }
            if (text_高峰 == "夜高峰") { 当前出价 = 夜高峰; }

            float 初始自然客 = 0.11574074f;//自然量为固定
            // Example: bid 3 with a 商圈 value of 10 gives (3/10)·1500/4320 ≈ 0.104 extra exposures
            // per tick.
            float 每秒钟竞价增加自然流 = ((当前出价 / 曝光量) * 1500) / 4320;//竞价流量
            // Forces the bid share to zero when there is no bid, which also keeps a zero 商圈 value
            // from yielding 0/0 = NaN.
            if (当前出价 == 0)
            {
                每秒钟竞价增加自然流 = 0;
            }
            float 曝光量四舍五入预处理 = 曝光人数_总;
            曝光人数_总 += 初始自然客 + 每秒钟竞价增加自然流;
            曝光人数_当前 = Mathf.Round(曝光人数_总) - Mathf.Round(曝光量四舍五入预处理);
        }
    }

    /// <summary>
    /// Entry rate is the listed-goods share times 15 plus the discount ratio as a percent, clamped
    /// to 0..100. Example: 30 of 100 goods listed gives 4.5, and 满20减5 gives 25, so the rate is
    /// 29.5. The int cast turns that into 29, and Random.Range(0,100) &lt; 29 succeeds with a 29%
    /// chance for each new exposure.
    /// </summary>
    IEnumerator 预估进店率实时更新()
    {
        while (true)
        {
            yield return new WaitForSeconds(刷新界面间隔时长);

            float 满多少 = float.Parse(text满多少.text);
            float 减多少 = float.Parse(text减多少.text);
            float 满减授权定价比例 = 0;

            if (满多少 != 0 && 减多少 != 0)
            {
                满减授权定价比例 = (减多少 / 满多少) * 100;
            }

            //==============进店率=========
            float 上架授权定价比例 = (float)DataManager._Instance.list镁团商品数据.Count / DataManager._Instance.list所有商品数据.Count * 15;//=====选登上架货品数占比，占比越高，授权定价比例越高
            进店率_预估 = 上架授权定价比例 + 满减授权定价比例;

            if (进店率_预估 >= 100)
            {
                进店率_预估 = 100;
            }
            if (进店率_预估 <= 0)
            {
                进店率_预估 = 0;
            }

            // Every new exposure from the last tick gets one independent roll; a success raises
            // both the running and the pending entrant counts.
            if (曝光人数_当前 >= 1)
            {
                for (int i = 0; i < 曝光人数_当前; i++)
                {
                    if (Random.Range(0, 100) < (int)进店率_预估)
                    {
                        进店人数_总++;
                        进店人数_当前++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Order rate adds a delivery-fee term to the same listing and discount terms. Each pending
    /// entrant rolls once and a success builds an order immediately. Entrants produced by the entry
    /// coroutine are consumed on this coroutine's next tick.
    /// </summary>
    IEnumerator 预估下单率实时更新()
    {
        while (true)
        {
            yield return new WaitForSeconds(刷新界面间隔时长);

            float 满多少 = float.Parse(text满多少.text);
            float 减多少 = float.Parse(text减多少.text);
            float 满减授权定价比例 = 0;

            if (满多少 != 0 && 减多少 != 0)
            {
                满减授权定价比例 = (减多少 / 满多少) * 100;
            }

            //==============预估下单率=========
            float 上架授权定价比例 = (float)DataManager._Instance.list镁团商品数据.Count / DataManager._Instance.list所有商品数据.Count * 15;//选登上架货品数占比，占比越高，授权定价比例越高
            float 最高免配费比例 = 5;//当前最高免配费比例
            float 基础配送费 = float.Parse(text基础配送费.text);//基础配送费
            // Example: fee 2 gives (5−2)/5·10 = 6 points; fee 0 gives the full 10, and a fee above
            // 5 makes the term negative.
            float 基础配送费影响比例 = ((最高免配费比例 - 基础配送费) / 最高免配费比例) * 10;
            下单率_预估 = 上架授权定价比例 + 基础配送费影响比例 + 满减授权定价比例;

            if (下单率_预估 >= 100)
            {
                下单率_预估 = 100;
            }
            if (下单率_预估 <= 0)
            {
                下单率_预估 = 0;
            }

            if (进店人数_当前 >= 1)//这里下单率根据进店率，进店率根据曝光量
            {
                for (int i = 0; i < 进店人数_当前; i++)
                {
                    if (Random.Range(0, 100) < (int)下单率_预估)
                    {
                        下单人数_总 += 1;
                        下单总逻辑();
                    }
                }
                // Clearing the pending count ensures each entrant gets only one order roll.
                进店人数_当前 = 0;
            }
        }
    }

    /// <summary>
    /// The tobacco cart is filled first and passed along, but an order record is created only when
    /// the regular cart reaches checkout, so a tobacco-only cart is discarded.
    /// </summary>
    public void 下单总逻辑()
    {
        List<Data外卖订单商品详情> list烟草购物车 = new List<Data外卖订单商品详情>();

        购买烟草总逻辑(list烟草购物车);
        常规商品总逻辑(list烟草购物车);
    }

    /// <summary>
    /// Goods in any of the seven tier categories count as tobacco. With a 50% chance the customer
    /// takes 1 to (5 − fee) random picks. A pick may repeat an item, and an item priced above its
    /// 建议售价 is skipped, so the cart can end up empty.
    /// </summary>
    void 购买烟草总逻辑(List<Data外卖订单商品详情> list烟草购物车)
    {
        List<DataGoods镁团> 需求商品型 = new List<DataGoods镁团>();
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            DataGoods镁团 dataGoods = DataManager._Instance.list镁团商品数据[i];
            if (dataGoods.分类 == "一档" || dataGoods.分类 == "二档" || dataGoods.分类 == "三档" || dataGoods.分类 == "四档" || dataGoods.分类 == "五档" || dataGoods.分类 == "六档" || dataGoods.分类 == "七档")
            {
                需求商品型.Add(dataGoods);
            }
        }

        if (需求商品型.Count <= 0)
        {
            return;
        }

        if (Random.Range(0, 100) < 50)//====代表进店率购买金额10元以下烟草
        {
            int 基础配送费 = int.Parse(text基础配送费.text);//配送费
            if (基础配送费 > 5)
            {
                基础配送费 = 5;
            }
            int 烟草配比数量 = 5 - 基础配送费;
            // Example: fee 2 gives Random.Range(1, 4), so 1 to 3 picks; fee 5 or more gives
            // Range(1, 1), which returns 1.
            int total = Random.Range(1, 烟草配比数量 + 1);//随机选出 配送费-1  ， 免配-1
            for (int i = 0; i < total; i++)
            {
                int index = Random.Range(0, 需求商品型.Count);
                if (需求商品型[index].售价 <= 需求商品型[index].建议售价)
                {
                    Data外卖订单商品详情 tempgoods = new Data外卖订单商品详情(需求商品型[index].Goods, 需求商品型[index].售价, 1, 需求商品型[index].进价, false);
                    list烟草购物车.Add(tempgoods);
                }
                else { continue; }//建议售价以下才会被购买
            }
        }
    }
    //================================================================================

    void 常规商品总逻辑(List<Data外卖订单商品详情> list烟草购物车)
    {
        // Regular goods are everything outside the seven tiers; with none listed, no order is
        // produced at all.
        List<Data外卖订单商品详情> list购物车 = new List<Data外卖订单商品详情>();
        List<Data外卖订单商品详情> list常规购物车 = new List<Data外卖订单商品详情>();
        List<DataGoods镁团> list临时存储所有常规 = new List<DataGoods镁团>();

        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            DataGoods镁团 dataGoods = DataManager._Instance.list镁团商品数据[i];
            if (dataGoods.分类 != "一档" && dataGoods.分类 != "二档" && dataGoods.分类 != "三档" && dataGoods.分类 != "四档" && dataGoods.分类 != "五档" && dataGoods.分类 != "六档" && dataGoods.分类 != "七档")
            {
                list临时存储所有常规.Add(dataGoods);
            }
        }

        if (list临时存储所有常规.Count <= 0)
        {
            return;
        }

        int 起送价 = int.Parse(text起送价.text);
        int 满多少 = int.Parse(text满多少.text);

        // Each round recomputes the cart total from scratch. Below 起送价 it adds a random item,
        // which may be rejected. At or above 起送价 the customer checks out 70% of the time. In the
        // other 30% it keeps adding items until the total reaches 满多少, then checks out. If 100
        // rounds pass without checkout, nothing is recorded. Example: 起送价 20, 满 30, total 25: the
        // 30% branch adds another item.
        for (int i = 0; i < 100; i++)//不确定次数的进行随机一堆可能是随机0个也有可能随机几十个
        {
            double 常规商品总金额 = 0;
            for (int k = 0; k < list常规购物车.Count; k++)
            {
                常规商品总金额 += list常规购物车[k].售价;
            }


            if (常规商品总金额 < 起送价)//确保距离送达价格，否则继续加入购物车
            {
                常规商品加入购物车逻辑(list常规购物车, list临时存储所有常规);
                continue;//继续并重新统计

            }
            if (常规商品总金额 >= 起送价)
            {
                int 回家 = Random.Range(0, 100);//30%概率继续加入购物车
                if (回家 < 30)
                {
                    if (常规商品总金额 < 满多少)//未减价
                    {
                        常规商品加入购物车逻辑(list常规购物车, list临时存储所有常规);
                        continue;//继续并重新统计
                    }
                    if (常规商品总金额 >= 满多少)//已经是满减
                    {
                        付款人数_总 += 1;
                        结算逻辑(list购物车, list烟草购物车, list常规购物车);
                        return;//回家
                    }
                }
                if (回家 >= 30)//回家,并且已经是起送金额则结束单
                {
                    付款人数_总 += 1;
                    结算逻辑(list购物车, list烟草购物车, list常规购物车);
                    return;//回家
                }

            }
        }

    }

    /// <summary>
    /// Accepts the chosen item only if its price is at most 1.2 × 建议售价. Example: suggested 10
    /// accepts any price up to 12. A rejected pick adds nothing and the caller simply retries.
    /// </summary>
    void 常规商品加入购物车逻辑(List<Data外卖订单商品详情> list常规购物车, List<DataGoods镁团> list临时存储所有常规)
    {
        int randomIndex = Random.Range(0, list临时存储所有常规.Count);

        double 可接受高价格 = list临时存储所有常规[randomIndex].建议售价 * 1.2;

        if (list临时存储所有常规[randomIndex].售价 <= 可接受高价格)
        {
            Data外卖订单商品详情 temp = new Data外卖订单商品详情(list临时存储所有常规[randomIndex].Goods, list临时存储所有常规[randomIndex].售价, 1, list临时存储所有常规[randomIndex].进价, false);//添加临时商品进购物车
            list常规购物车.Add(temp);
        }
    }

    /// <summary>
    /// 实付金额 here is the store's net for the order: item totals plus delivery fee, minus cost,
    /// packaging at 5% of the regular total, the current bid, and the discount when the regular
    /// total alone reaches 满多少. Example: tobacco 10, regular 30, fee 2, cost 25, packaging 1.5, bid
    /// 1, 满30减5 gives 42 − 32.5 = 9.5.
    /// </summary>
    void 结算逻辑(List<Data外卖订单商品详情> list购物车总, List<Data外卖订单商品详情> list烟草购物车, List<Data外卖订单商品详情> list常规购物车)
    {
        int 基础配送费 = int.Parse(text基础配送费.text);
        double 满多少 = double.Parse(text满多少.text);
        double 减多少 = double.Parse(text减多少.text);
        List<string> 称呼 = new List<string>();
        称呼.Add("先生");
        称呼.Add("女士");
        // list百家姓 must be non-empty, because Random.Range(0, 0) returns 0 and the indexer would
        // then fail.
        string 随机百家姓 = DataManager._Instance.list百家姓[Random.Range(0, DataManager._Instance.list百家姓.Count)];
        string 姓氏 = 随机百家姓 + 称呼[Random.Range(0, 称呼.Count)];
        string 客户标签 = "普通客户";
        float 距离 = Random.Range(0.1f, 3f);
        // Distance in (1, 2] adds 1 to the fee and (2, 3] adds 2. Example: 2.4 with base fee 2
        // gives 4.
        if (距离 > 1 && 距离 <= 2)
        {
            基础配送费 += 1;
        }
        if (距离 > 2 && 距离 <= 3)
        {
            基础配送费 += 2;
        }


        double 烟草总金额 = 0;
        double 常规总金额 = 0;
        double 购物车订单总金额 = 0;
        double 总进价 = 0;
        double 打包费 = 0;
        double 实付金额 = 0;

        double 平常价 = float.Parse(text竞价_平常价.text);
        double 午高峰 = float.Parse(text竞价_午高峰.text);
        double 晚高峰 = float.Parse(text竞价_晚高峰.text);
        double 夜高峰 = float.Parse(text竞价_夜高峰.text);
        string text_高峰 = text高峰.text;

        double 当前出价 = 0;
        if (text_高峰 == "正常") { 当前出价 = 平常价; }
        if (text_高峰 == "午高峰") { 当前出价 = 午高峰; }
        if (text_高峰 == "晚高峰") { 当前出价 = 晚高峰; }
        if (text_高峰 == "夜高峰") { 当前出价 = 夜高峰; }


        for (int i = 0; i < list烟草购物车.Count; i++)
        {
            烟草总金额 += list烟草购物车[i].售价 * list烟草购物车[i].数量;
            总进价 += list烟草购物车[i].进价 * list烟草购物车[i].数量;
            // Items are moved into the combined cart in order, tobacco first, so the record lists
            // them in that order.
            list购物车总.Add(list烟草购物车[i]);
        }

        for (int i = 0; i < list常规购物车.Count; i++)
        {
            常规总金额 += list常规购物车[i].售价 * list常规购物车[i].数量;
            总进价 += list常规购物车[i].进价 * list常规购物车[i].数量;
            list购物车总.Add(list常规购物车[i]);
        }

        购物车订单总金额 = 烟草总金额 + 常规总金额;
        打包费 = 常规总金额 * 0.05;

        if (常规总金额 >= 满多少)
        {
            实付金额 = 烟草总金额 + 常规总金额 + 基础配送费 - (总进价 + 打包费 + 当前出价 + 减多少);
        }
        else
        {
            实付金额 = 烟草总金额 + 常规总金额 + 基础配送费 - (总进价 + 打包费 + 当前出价);
        }

        Data外卖订单 tempData = new Data外卖订单(姓氏, 客户标签, 距离, list购物车总, 购物车订单总金额, 总进价, 打包费, 实付金额, false, 基础配送费); //实付金额-成本=本单利润，统计后期直接累加
        DataManager._Instance.list镁团外卖新订单Data.Add(tempData);
        // Counts generated orders; 镁团有效订单 counts only those later sent through 开始配送.
        镁团总订单 += 1;

    }




    /// <summary>
    /// Only switching on acts; switching off does nothing, so timeScale changes only when one of
    /// the pair turns on.
    /// </summary>
    void OnToggleBegin(bool boo)
    {
        if (boo)
        {
            togglePause.isOn = false;
            Time.timeScale = 1;
        }
    }

    void OnTogglePause(bool boo)
    {
        if (boo)
        {
            toggleBegin.isOn = false;
            Time.timeScale = 0;
        }
    }

    //***数据存储与插入**********
    void 基础信息读取()
    {
        string path = Application.persistentDataPath + "基础信息.txt";
        if (File.Exists(path))
        {
            // The file holds a JSON array; each element is mapped to a typed record, and only the
            // first one feeds the labels.
            JsonData jsonData = JsonMapper.ToObject(File.ReadAllText(path));

            for (int i = 0; i < jsonData.Count; i++)
            {
                //JsonData转Json字符串->Json字符串转C#对象
                Data基础信息 data = JsonMapper.ToObject<Data基础信息>(jsonData[i].ToJson());
                list基础信息.Add(data);
            }

            text资金.text = list基础信息[0].资金 + "";
            input超市名.text = list基础信息[0].超市名;
            textYear.text = list基础信息[0].Year + "";
            text起送价.text = list基础信息[0].起送价 + "";
            text基础配送费.text = list基础信息[0].配送费 + "";
            // Pads to two digits, e.g. 7 becomes "07"; the save coroutine parses it back to 7 with
            // int.Parse.
            if (list基础信息[0].Day <= 9)
            {
                textDay.text = "0" + list基础信息[0].Day;
            }
            else
            {
                textDay.text = list基础信息[0].Day + "";
            }

            if (list基础信息[0].Mouth <= 9)
            {
                textMouth.text = "0" + list基础信息[0].Mouth;
            }
            else
            {
                textMouth.text = list基础信息[0].Mouth + "";
            }
            Debug.Log("基础信息_数据读取成功");
        }
    }

    /// <summary>
    /// Every second this snapshots the labels into one record, replaces the list contents and
    /// overwrites the file. Every parsed label must hold an integer, or a double for money, or the
    /// coroutine throws and saving stops.
    /// </summary>
    IEnumerator 基础信息存储()//数据循环存储
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            double tempMoney = double.Parse(text资金.text);
            string temp超市名 = input超市名.text;
            int tempYear = int.Parse(textYear.text);
            int tempMouth = int.Parse(textMouth.text);
            int tempDay = int.Parse(textDay.text);
            int temp起送价 = int.Parse(text起送价.text);
            int temp配送费 = int.Parse(text基础配送费.text);

            Data基础信息 me基础信息 = new Data基础信息(tempMoney, temp超市名, tempYear, tempMouth, tempDay, temp起送价, temp配送费);

            list基础信息.Clear();
            list基础信息.Add(me基础信息);

            string strTest = JsonMapper.ToJson(list基础信息);//json文本（超市名可能带引号、反斜杠，不能再Unescape）
            StreamWriter sw = File.CreateText(Application.persistentDataPath + "基础信息.txt");//文件写入路径的创建
            sw.Write(strTest);
            sw.Close();

            Debug.Log("基础信息_数据存储成功");
        }
    }

    void 镁团营销读取()
    {
        string path = Application.persistentDataPath + "镁团营销.txt";

        if (File.Exists(path))
        {
            JsonData jsonData = JsonMapper.ToObject(File.ReadAllText(path));

            for (int i = 0; i < jsonData.Count; i++)
            {
                //JsonData转Json字符串->Json字符串转C#对象
                Data镁团营销 data = JsonMapper.ToObject<Data镁团营销>(Regex.Unescape(jsonData[i].ToJson()));
                list镁团营销.Add(data);
            }
            text满多少.text = list镁团营销[0].满减活动_满 + "";
            text减多少.text = list镁团营销[0].满减活动_减 + "";
            Debug.Log("镁团营销_数据读取成功");
        }
    }
    /// <summary>
    /// Same snapshot-and-overwrite cycle for the discount pair, stored as integers.
    /// </summary>
    IEnumerator 镁团营销存储()//数据循环存储
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            int temp满多少 = int.Parse(text满多少.text);
            int temp减多少 = int.Parse(text减多少.text);

            Data镁团营销 me镁团营销 = new Data镁团营销(temp满多少, temp减多少);

            list镁团营销.Clear();
            list镁团营销.Add(me镁团营销);

            string strTest = JsonMapper.ToJson(list镁团营销);//json文本
            strTest = Regex.Unescape(strTest);//value里面有中文的时候，不加这个函数的话，会变成value值是中文字符的ascll码
            StreamWriter sw = File.CreateText(Application.persistentDataPath + "镁团营销.txt");//文件写入路径的创建
            sw.Write(strTest);
            sw.Close();

            Debug.Log("镁团营销_数据存储成功");
        }
    }



    void 镁团推广读取()
    {
        string path = Application.persistentDataPath + "镁团推广.txt";

        if (File.Exists(path))
        {
            JsonData jsonData = JsonMapper.ToObject(File.ReadAllText(path));

            for (int i = 0; i < jsonData.Count; i++)
            {
                //JsonData转Json字符串->Json字符串转C#对象
                Data镁团推广 data = JsonMapper.ToObject<Data镁团推广>(Regex.Unescape(jsonData[i].ToJson()));
                list镁团推广.Add(data);
            }
            // Only the four time-slot bids are restored; the 商圈 label is neither loaded nor saved
            // here.
            text竞价_平常价.text = list镁团推广[0].平常价 + "";
            text竞价_午高峰.text = list镁团推广[0].午高峰 + "";
            text竞价_晚高峰.text = list镁团推广[0].晚高峰 + "";
            text竞价_夜高峰.text = list镁团推广[0].夜高峰 + "";
            Debug.Log("镁团推广_数据读取成功");
        }
    }
    /// <summary>
    /// Same snapshot-and-overwrite cycle for the four bids, stored as doubles.
    /// </summary>
    IEnumerator 镁团推广存储()//数据循环存储
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            double temp平常价 = double.Parse(text竞价_平常价.text);
            double temp午高峰 = double.Parse(text竞价_午高峰.text);
            double temp晚高峰 = double.Parse(text竞价_晚高峰.text);
            double temp夜高峰 = double.Parse(text竞价_夜高峰.text);

            Data镁团推广 me镁团推广 = new Data镁团推广(temp平常价, temp午高峰, temp晚高峰, temp夜高峰);

            list镁团推广.Clear();
            list镁团推广.Add(me镁团推广);

            string strTest = JsonMapper.ToJson(list镁团推广);//json文本
            strTest = Regex.Unescape(strTest);//value里面有中文的时候，不加这个函数的话，会变成value值是中文字符的ascll码
            StreamWriter sw = File.CreateText(Application.persistentDataPath + "镁团推广.txt");//文件写入路径的创建
            sw.Write(strTest);
            sw.Close();

            Debug.Log("镁团推广_数据存储成功");
        }
    }
}
