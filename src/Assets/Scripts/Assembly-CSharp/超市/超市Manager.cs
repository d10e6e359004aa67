/*
 * Simulates shoppers once per second. Each tick first restocks shelved rows toward the warehouse
 * cap. It then reads funds, level and decoration from their Texts and draws a random customer
 * count and per-customer purchase size. For each customer it tries one random product from
 * list烟草商品 and one from list常规商品. A sale updates the row Texts in 超市Panel, the matching Data超市商品
 * and the shared totals, which DateManager zeroes at each day rollover.
 */
using System.Collections;    
using System.Collections.Generic;    
using UnityEngine;   
using UnityEngine.UI;

public class 超市Manager : MonoBehaviour   
{             
    public static 超市Manager 单例;

    public 超市Panel panel超市;
    public Text text资金;
    public Text text等级;
    public Text text装修;
    public Text text规模;
    public Text text仓库;
    public Text text补货;

    double 资金;
    
    int 等级;
    int 装修;
    int 进店顾客数;
    int 顾客购买商品数;    

    /// <summary>
    /// Public running totals, zeroed by DateManager at each day rollover.
    /// </summary>
    public int 总客流;
    public int 总销量;
    public double 总流水;
    public double 总利润_统计;

    void Awake()
    {
        if(单例 == null)
        {
            单例 = this;
        }
        else{
            Destroy(gameObject);
        } 
    }

    void Start()
    {
        StartCoroutine(模拟客流());
    }

    IEnumerator 模拟客流()
    {
        while (true)
        {
            补货逻辑();
            资金 = double.Parse(text资金.text);
            等级 = int.Parse(text等级.text);
            装修 = int.Parse(text装修.text);
            // Integer Random.Range excludes its upper bound, so 等级 3 gives 1–3 customers, and 装修
            // 25 gives 25/10 = 2, so 1–2 items each; 装修 below 10 gives Range(1,1), which returns
            // 1.
            进店顾客数 = Random.Range(1, 等级+1);
            顾客购买商品数 = Random.Range(1, 装修/10+1);
            总客流 += 进店顾客数;

            for (int i = 0; i < 进店顾客数; i++)
            {
                购买商品逻辑(DataManager._Instance.list烟草商品);
                购买商品逻辑(DataManager._Instance.list常规商品);
            }

            yield return new WaitForSeconds(1);
        }
    }

    //主体方法模拟顾客购买商品
    void 购买商品逻辑(List<Data所有商品> listTemp)
    {
        // Draws from the whole catalogue list, so a product that isn't stocked yields no sale; an
        // empty list makes Range(0,0) return 0 and the index throw.
        int index = Random.Range(0, listTemp.Count);     
        string 商品 = listTemp[index].商品;
        double 进价 = double.Parse(listTemp[index].进价);

        // list超市商品 and panel超市.list超市商品Item share the index j, so they must stay in the same
        // order.
        for (int j = 0; j < DataManager._Instance.list超市商品.Count; j++)
        {
            if(DataManager._Instance.list超市商品[j].商品 == 商品)
            {
                // Current figures come from the row Texts rather than the data object, so those
                // Texts must hold numbers.
                int 库存 = int.Parse(panel超市.list超市商品Item[j].transform.Find("库存").GetComponent<Text>().text);
                int 销量 = int.Parse(panel超市.list超市商品Item[j].transform.Find("销量").GetComponent<Text>().text);
                double 售价 = double.Parse(panel超市.list超市商品Item[j].transform.Find("售价").GetComponent<Text>().text);
                double 利润 = double.Parse(panel超市.list超市商品Item[j].transform.Find("利润").GetComponent<Text>().text);
                double 累计利润 = 利润;
                // At least 2 in stock is needed to sell; otherwise the loop moves on without a
                // sale.
                if(库存 >= 2)
                {
                    // Purchase is capped at stock: 库存 3 with 顾客购买商品数 5 sells 3 and leaves 0.
                    int 购买数 = 顾客购买商品数;
                    if(库存 < 购买数)
                    {
                        购买数 = 库存;
                    }
                    库存 -= 购买数;
                    销量 += 购买数; 
                    // Only the margin goes into 资金; e.g. 售价 12.5, 进价 10 and 2 units add 5.
                    利润 = (售价 - 进价) * 购买数; 
                    累计利润 += 利润;
                    总销量 += 购买数;
                    总流水 += 售价 * 购买数;
                    总利润_统计 += 利润;
                    资金 += 利润;
                    // Funds are shown rounded to 2 places, and the next tick parses this rounded
                    // text back.
                    text资金.text = "" + System.Math.Round(资金,2);
                    panel超市.list超市商品Item[j].transform.Find("库存").GetComponent<Text>().text = "" + 库存;
                    panel超市.list超市商品Item[j].transform.Find("销量").GetComponent<Text>().text = "" + 销量;
                    panel超市.list超市商品Item[j].transform.Find("利润").GetComponent<Text>().text = "" + System.Math.Round(累计利润,2);
                    DataManager._Instance.list超市商品[j].库存 = 库存;
                    DataManager._Instance.list超市商品[j].销量 = 销量;
                    DataManager._Instance.list超市商品[j].利润 = 累计利润;
                    // Returns after the first sale, so one draw sells from at most one row.
                    return;
                }
            }
        }
    }

    //补货逻辑
    void 补货逻辑()
    {
        // Integer division with a floor of 1: 35 gives 3, and 5 gives 0, which is raised to 1.
        int 补货 = int.Parse(text补货.text)/10; //需要除以10
        int 仓库 = int.Parse(text仓库.text);

        if(补货 == 0) 补货 = 1;

        foreach (var item in panel超市.list超市商品Item)
        {
            // Rows whose 商品 Text reads 待上架 are skipped.
            if(item.transform.Find("商品").GetComponent<Text>().text != "待上架")
            {
                int 库存 = int.Parse(item.transform.Find("库存").GetComponent<Text>().text);
                // Stock rises by 补货 but is clamped at 仓库, e.g. 18 + 3 with 仓库 20 gives 20; only
                // the row Text changes here, and the data copy is updated on the next sale of that
                // row.
                if(库存 < 仓库)
                {
                    库存 += 补货;
                    if(库存 > 仓库)
                    {
                        库存 = 仓库;
                    }
                    item.transform.Find("库存").GetComponent<Text>().text = "" + 库存;
                }
            }
        }
    }
} 
