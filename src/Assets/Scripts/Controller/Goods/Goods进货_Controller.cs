/*
 * Runs the purchase dialog for one goods. Awake finds the labels and buttons under the Background
 * child and wires them, and GoodsPanel_Controller then calls InitData with a goods name. The step
 * buttons move 数量 and the shown total stock together and recompute 需资金. Update shows 确认 only while
 * the funds in text资金 cover 需资金. 确认 adds 数量 to the stock in list所有商品数据, deducts the cost from
 * text资金, clears the counters and calls controller.进货回调. The funds exist only as the text of
 * text资金 and are parsed again each time they are needed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Goods进货_Controller : MonoBehaviour
{
    public Text text资金;
    private Text textGoods;
    private Text text进价;
    private Text text数量;
    private Text text需资金;
    private Text text总库存;
    private Button 减1;
    private Button 减10;
    private Button 加1;
    private Button 加10;
    private Button 确认;
    private Button 取消;
    public GoodsPanel_Controller controller;

    private double 当前资金;
    private double 进价;
    /// <summary>
    /// 数量 stays between 0 and 100. Only 确认 and 取消 clear it; InitData does not.
    /// </summary>
    private int 数量;
    private double 需资金;
    private int 总库存;

    private void Awake()
    {
        Init控件();
    }

    private void Update()
    {
        // The text is parsed every frame so that any change to the funds label is picked up.
        // text资金 must hold a number that double.Parse accepts.
        当前资金 = double.Parse(text资金.text);
        if (当前资金 >= 需资金)
        {
            确认.gameObject.SetActive(true);
        }

        if (当前资金 < 需资金)
        {
            确认.gameObject.SetActive(false);
        }
    }

    public void InitData(string name)
    {
        // The loop does not stop at a match, so if names are duplicated the last entry's 进价 and 库存
        // are shown. If nothing matches, the previous values stay.
        for (int i = 0; i < DataManager._Instance.list所有商品数据.Count; i++)
        {
            if (DataManager._Instance.list所有商品数据[i].Goods == name)
            {
                textGoods.text = name;
                进价 = DataManager._Instance.list所有商品数据[i].进价;
                text进价.text = "进价:" + 进价;
                总库存 = DataManager._Instance.list所有商品数据[i].库存;
                text总库存.text = "总库存:" + 总库存;
            }
        }
    }

    private void OnButton(string name)
    {
        // The guards keep 数量 within 0 to 100. 加1 from 99 reaches 100, 加10 from 90 reaches 100, and
        // the minus buttons never go below 0.
        if (name == "减1" && 数量 > 0)
        {
            数量--;
            总库存--;
        }

        if (name == "减10" && 数量 >= 10)
        {
            数量 -= 10;
            总库存 -= 10;
        }

        if (name == "加1" && 数量 <= 99)
        {
            数量++;
            总库存++;
        }

        if (name == "加10" && 数量 <= 90)
        {
            数量 += 10;
            总库存 += 10;
        }

        text数量.text = "数量:" + 数量;
        text总库存.text = "总库存:" + 总库存;

        // For example, 进价 2.5 and 数量 10 give 需资金 25.
        需资金 = 数量 * 进价;
        text需资金.text = "需资金:" + 需资金;
        AudioManager._Instance.audio按键音.Play();
    }

    private void OnButton确认()
    {
        当前资金 = double.Parse(text资金.text);
        if (当前资金 >= 需资金)
        {
            for (int i = 0; i < DataManager._Instance.list所有商品数据.Count; i++)
            {
                if (DataManager._Instance.list所有商品数据[i].Goods == textGoods.text)
                {
                    // Every entry with this name gets the stock. This has to happen before 进货回调,
                    // which copies 库存 from list所有商品数据 into list镁团商品数据.
                    DataManager._Instance.list所有商品数据[i].库存 += 数量;
                }
            }


            当前资金 -= 需资金;
            // The result is rounded to one decimal. For example, 100 minus 25 writes "75", which
            // Update parses back on the next frame.
            text资金.text = "" + Math.Round(当前资金, 1);
            gameObject.SetActive(false);
            // InitData does not clear 数量 or 需资金, so they are reset here for the next purchase. 总库存
            // is reloaded by InitData instead.
            数量 = 0;
            text数量.text = "数量:" + 数量;
            需资金 = 0;
            text需资金.text = "需资金:" + 需资金;
            controller.进货回调(textGoods.text);
            AudioManager._Instance.audio按键音.Play();
        }
    }

    private void OnButton取消()
    {
        数量 = 0;
        text数量.text = "数量:" + 数量;
        需资金 = 0;
        text需资金.text = "需资金:" + 需资金;
        gameObject.SetActive(false);
        AudioManager._Instance.audio按键音.Play();
    }

    private void Init控件()
    {
        textGoods = transform.Find("Background").Find("Goods").GetComponent<Text>();
        text进价 = transform.Find("Background").Find("进价").GetComponent<Text>();
        text数量 = transform.Find("Background").Find("数量").GetComponent<Text>();
        text需资金 = transform.Find("Background").Find("需资金").GetComponent<Text>();
        text总库存 = transform.Find("Background").Find("总库存").GetComponent<Text>();

        减1 = transform.Find("Background").Find("减1").GetComponent<Button>();
        减10 = transform.Find("Background").Find("减10").GetComponent<Button>();
        加1 = transform.Find("Background").Find("加1").GetComponent<Button>();
        加10 = transform.Find("Background").Find("加10").GetComponent<Button>();
        确认 = transform.Find("Background").Find("确认").GetComponent<Button>();
        取消 = transform.Find("Background").Find("取消").GetComponent<Button>();


        // Each lambda passes the button's GameObject name, which OnButton compares with 减1, 减10,
        // 加1 and 加10. The child objects must carry exactly those names.
        减1.onClick.AddListener(() => { OnButton(减1.name); });
        减10.onClick.AddListener(() => { OnButton(减10.name); });
        加1.onClick.AddListener(() => { OnButton(加1.name); });
        加10.onClick.AddListener(() => { OnButton(加10.name); });
        确认.onClick.AddListener(OnButton确认);
        取消.onClick.AddListener(OnButton取消);
    }
}
