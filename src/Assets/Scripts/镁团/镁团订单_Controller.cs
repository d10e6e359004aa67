/*
 * Shows the oldest waiting 镁团 delivery order in a panel and, when the player accepts it, picks its
 * goods from stock and starts the delivery. The 时刻判断是否来单 coroutine polls once a second. When 当前订单
 * is null it fills the panel from the head of DataManager's order list. OnButton接单 checks every
 * line before it changes any stock. It then either deducts stock and calls GameManager.开始配送, or
 * marks the order failed. On both paths it removes the order and clears 当前订单, which lets the
 * coroutine show the next one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 镁团订单_Controller : MonoBehaviour
{
    [Header("新订单界面")]
    public GameObject panel新订单;
    public Text textName;
    public Text text标签;
    public Text text距离;
    public Transform layout商品;
    public GameObject item订单商品;
    public Text text商品金额;
    public Text text配送费;
    public Text text本单利润;
    public Button button接单;
    [Header("订单状态")]
    public Text text订单状态;

    /// <summary>
    /// Non-null while the panel shows this order. The order stays in the DataManager list until the
    /// player accepts it.
    /// </summary>
    Data外卖订单 当前订单;
    List<GameObject> list商品Item = new List<GameObject>();

    private void Start()
    {
        button接单.onClick.AddListener(OnButton接单);
    }

    /// <summary>
    /// 有新订单且没有正在显示的订单时，显示最早的一单
    /// </summary>
    public IEnumerator 时刻判断是否来单()
    {
        // WaitForSeconds runs on scaled time. While timeScale is 0 the polling stops, and at
        // timeScale 50 it runs fifty times as often in real time.
        while (true)
        {
            if (当前订单 == null && DataManager._Instance.list镁团外卖新订单Data.Count > 0)
            {
                新订单显示(DataManager._Instance.list镁团外卖新订单Data[0]);
            }
            yield return new WaitForSeconds(1);
        }
    }

    private void 新订单显示(Data外卖订单 订单)
    {
        当前订单 = 订单;
        textName.text = 订单.Name;
        text标签.text = 订单.标签;
        // Rounds to one decimal, so 1.26 becomes "1.3km".
        text距离.text = System.Math.Round(订单.距离, 1) + "km";
        // Destroys the goods rows of the previous order before building new ones, so rows never
        // pile up.
        for (int i = 0; i < list商品Item.Count; i++)
        {
            Destroy(list商品Item[i]);
        }
        list商品Item.Clear();
        for (int i = 0; i < 订单.list商品详情.Count; i++)
        {
            GameObject temp = Instantiate(item订单商品, layout商品);
            temp.transform.Find("Goods").GetComponent<Text>().text = 订单.list商品详情[i].Goods;
            temp.transform.Find("数量").GetComponent<Text>().text = "x" + 订单.list商品详情[i].数量;
            temp.transform.Find("售价").GetComponent<Text>().text = 订单.list商品详情[i].售价 + "";
            list商品Item.Add(temp);
        }
        text商品金额.text = System.Math.Round(订单.商品金额, 2) + "";
        text配送费.text = 订单.配送费 + "";
        text本单利润.text = System.Math.Round(订单.本单利润, 2) + "";
        panel新订单.SetActive(true);
        AudioManager._Instance.镁团外卖来新订单啦();
    }

    /// <summary>
    /// 接单：每件商品都从库存里捡到货才创建订单，并开始配送
    /// </summary>
    private void OnButton接单()
    {
        // Counts are summed per goods, so a goods on several lines is checked against its combined
        // quantity. For example, two lines of 怡宝矿泉水 × 1 with stock 1: the first needs 1 and
        // passes, the second needs 2 and fails.
        Dictionary<string, int> 捡货数量 = new Dictionary<string, int>();
        // Assumes success and lets any failing line clear it. The loop still visits every line, so
        // every line gets its own 是否捡货成功.
        当前订单.订单是否创建成功 = true;
        for (int i = 0; i < 当前订单.list商品详情.Count; i++)
        {
            Data外卖订单商品详情 商品 = 当前订单.list商品详情[i];
            捡货数量.TryGetValue(商品.Goods, out int 已捡);
            捡货数量[商品.Goods] = 已捡 + 商品.数量;
            DataGoods dataGoods = DataManager._Instance.list所有商品数据.Find(goods => goods.Goods == 商品.Goods);
            商品.是否捡货成功 = dataGoods != null && dataGoods.库存 >= 捡货数量[商品.Goods];
            if (!商品.是否捡货成功) 当前订单.订单是否创建成功 = false;
        }

        if (当前订单.订单是否创建成功)
        {
            for (int i = 0; i < 当前订单.list商品详情.Count; i++)
            {
                Data外卖订单商品详情 商品 = 当前订单.list商品详情[i];
                // Find cannot return null here, because the first pass has already found every
                // goods.
                DataManager._Instance.list所有商品数据.Find(goods => goods.Goods == 商品.Goods).库存 -= 商品.数量;
                // The 镁团 entry may have been taken off sale. In that case only the main catalog
                // stock drops.
                DataGoods镁团 goods镁团 = DataManager._Instance.list镁团商品数据.Find(goods => goods.Goods == 商品.Goods);
                if (goods镁团 != null)
                {
                    goods镁团.库存 -= 商品.数量;
                    goods镁团.销量 += 商品.数量;
                }
            }
            // Funds are not changed here. The distance, profit and goods amount go to GameManager.
            GameManager._Instance.开始配送((float)当前订单.距离, 当前订单.本单利润, 当前订单.商品金额);
            text订单状态.text = "配送中";
            Debug.Log("镁团订单_接单成功");
        }
        else
        {
            text订单状态.text = "库存不足，订单失败";
            Debug.Log("镁团订单_捡货失败");
        }

        // A failed order is dropped as well, so it is never shown again.
        DataManager._Instance.list镁团外卖新订单Data.Remove(当前订单);
        当前订单 = null;
        panel新订单.SetActive(false);
        AudioManager._Instance.背景音乐();
    }

    /// <summary>
    /// 配送倒计时结束，显示订单已完成
    /// </summary>
    public void 镁团订单已完成显示()
    {
        text订单状态.text = "订单已完成";
    }

    /// <summary>
    /// 看完广告的保底订单：不经过进店和下单的随机，直接下一单
    /// </summary>
    public void 保底订单数据()
    {
        GameManager._Instance.下单总逻辑();
    }
}
