/*
 * Builds the goods screen from DataManager lists. Init控件 creates a fixed pool of goods items, a
 * fixed pool of 小分类 toggles and one toggle per 大分类, then selects the first 大分类 to start the fill
 * chain. A 大分类 toggle fills the 小分类 pool from listGoods小分类总 and reselects the first 小分类. That
 * toggle's handler fills the goods pool from list所有商品数据. Clicking a goods item opens goods进货Panel,
 * and Goods进货_Controller calls 进货回调 after a purchase to refresh the shown stock and copy stock
 * into list镁团商品数据.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GoodsPanel_Controller : MonoBehaviour
{
    [Header("控件")] public ScrollRect goodsScroll;
    public Transform goods大分类Layout;
    public Transform goods小分类Layout;
    public Transform goodsLayout;
    public GameObject goods进货Panel;

    [Header("预制体")]
    public GameObject itemGoods分类;

    public GameObject itemGoods;
    /// <summary>
    /// These are pools of instantiated items that are reused by hiding, renaming and relabelling.
    /// They are never recreated when the selection changes.
    /// </summary>
    public List<GameObject> listGoodsItem_大分类 = new List<GameObject>();
    public List<GameObject> listGoodsItem_小分类=new List<GameObject>();
    public List<GameObject> listGoodsItem=new List<GameObject>();
    
    private List<DataGoods> list所有商品数据分类存储 ; //筛选Goods在商品界面生成Item


    public void Init控件()
    {
        //商品
        for (int x = 0; x < 22; x++)
        {
            // The pool holds 22 goods items, so one 小分类 can show at most 22 goods. The click
            // lambda reads temp.name when it fires, so it passes whatever goods name the 小分类
            // handler last gave this item.
            GameObject temp = Instantiate(itemGoods, goodsLayout);
            temp.SetActive(false);
            temp.GetComponent<Button>().onClick.AddListener(() => { OnButtonGoods(temp.name); });
            listGoodsItem.Add(temp);
        }

        //商品小分类
        for (int x = 0; x < 12; x++)
        {
            // The pool holds 12 小分类 toggles, the most one 大分类 can list. As with the goods items,
            // they are renamed later and the lambda reads the current name when it fires.
            GameObject temp = Instantiate(itemGoods分类, goods小分类Layout);
            temp.SetActive(false);
            temp.GetComponent<Toggle>().group = goods小分类Layout.GetComponent<ToggleGroup>();
            temp.GetComponent<Toggle>().onValueChanged.AddListener((boo) => { OnToggleGoods小分类(boo, temp.name); });
            listGoodsItem_小分类.Add(temp);
        }

        //商品大分类
        for (int x = 0; x < DataManager._Instance.listGoods大分类.Count; x++)
        {
            GameObject tempGoods大分类 = Instantiate(itemGoods分类, goods大分类Layout);

            // 大分类 toggles are named once from listGoods大分类 and not renamed afterwards, so each
            // lambda keeps passing its own entry.
            tempGoods大分类.name = DataManager._Instance.listGoods大分类[x];
            tempGoods大分类.transform.Find("Text").GetComponent<Text>().text =
                DataManager._Instance.listGoods大分类[x];
            tempGoods大分类.GetComponent<Toggle>().group = goods大分类Layout.GetComponent<ToggleGroup>();
            tempGoods大分类.GetComponent<Toggle>().onValueChanged.AddListener((boo) =>
            {
                OnToggleGoods大分类(boo, tempGoods大分类.name);
            });
            listGoodsItem_大分类.Add(tempGoods大分类);
        }

        // Turning on the first 大分类 raises its onValueChanged and runs the whole fill chain.
        // listGoods大分类 must hold at least one entry.
        listGoodsItem_大分类[0].GetComponent<Toggle>().isOn = true;
        listGoodsItem_小分类[0].GetComponent<Toggle>().isOn = true;
    }

    private void OnToggleGoods大分类(bool boo, string name)
    {
        // Only the toggle being switched on does any work. The call for the toggle that the group
        // switches off is ignored.
        if (boo)
        {
            // Scrolls the list back to the top before the items are replaced.
            goodsScroll.verticalNormalizedPosition = 1;
            //清空goodsItem
            for (int x = 0; x < listGoodsItem.Count; x++)
            {
                listGoodsItem[x].SetActive(false);
            }

            //清空小分类
            for (int x = 0; x < listGoodsItem_小分类.Count; x++)
            {
               listGoodsItem_小分类[x].SetActive(false);
            }

            //获取该大分类,所有子分类
            //遍历总库小分类列表
            for (int x = 0; x < DataManager._Instance.listGoods小分类总.Count; x++)
            {
                List<string> listTemp = DataManager._Instance.listGoods小分类总[x];
                // Each listGoods小分类总 row holds the 大分类 name at index 0 and its 小分类 names after it.
                // For example, ["A","a1","a2"] shows toggles 0 and 1 named a1 and a2 and leaves
                // the rest hidden. Only the first matching row is used.
                if (listTemp.Count > 0 && listTemp[0] == name) //判读,大分类对应的小分类
                {
                    //创建 - 子分类
                    for (int y = 1; y < listTemp.Count; y++)
                    {
                        // Index y-1 maps the row's names onto the pool from slot 0, so a row may
                        // hold at most 12 小分类 names.
                        listGoodsItem_小分类[y-1].SetActive(true);
                        listGoodsItem_小分类[y-1].name = listTemp[y];
                        listGoodsItem_小分类[y-1].transform.Find("Text").GetComponent<Text>().text = listTemp[y];
                    }

                    break;
                }
            }

            //重新选中第一个小分类，显示它的商品
            listGoodsItem_小分类[0].GetComponent<Toggle>().isOn = false;
            listGoodsItem_小分类[0].GetComponent<Toggle>().isOn = true;
            AudioManager._Instance.audio按键音.Play();
        }
    }

    //Goods分类界面
    private void OnToggleGoods小分类(bool boo, string name)
    {
        if (boo)
        {
            goodsScroll.verticalNormalizedPosition = 1;
            //清空goodsItem
            for (int x = 0; x < listGoodsItem.Count; x++)
            {
                listGoodsItem[x].SetActive(false);
            }

            // The list is rebuilt on each 小分类 selection. Position x in it matches
            // listGoodsItem[x], which 进货回调 relies on to find the item that shows a given goods.
            list所有商品数据分类存储 = new List<DataGoods>();
            //遍历获取到此商品子分类包含哪些商品
            for (int x = 0; x < DataManager._Instance.list所有商品数据.Count; x++)
            {
                DataGoods dataGoods = DataManager._Instance.list所有商品数据[x];
                // Goods are picked by an exact match of their 分类 string against the toggle's
                // current name.
                if (dataGoods.分类 == name)
                {
                    list所有商品数据分类存储.Add(dataGoods);
                }
            }

            //创建商品子分类的商品
            for (int x = 0; x < list所有商品数据分类存储.Count; x++)
            {
                // Items past the match count stay hidden by the clearing loop above. There must be
                // no more than 22 matches, the size of the pool.
                listGoodsItem[x].SetActive(true);
                listGoodsItem[x].name = list所有商品数据分类存储[x].Goods;
                listGoodsItem[x].transform.Find("Goods").GetComponent<Text>().text =
                    list所有商品数据分类存储[x].Goods;
                listGoodsItem[x].transform.Find("进价").GetComponent<Text>().text =
                    "进价" + list所有商品数据分类存储[x].进价;
                listGoodsItem[x].transform.Find("库存").GetComponent<Text>().text =
                    "库存:" + list所有商品数据分类存储[x].库存;
                listGoodsItem[x].transform.Find("建议售价").GetComponent<Text>().text =
                    "建议售价:" + list所有商品数据分类存储[x].建议售价;
            }

            AudioManager._Instance.audio按键音.Play();
        }
    }

    //进货按键
    private void OnButtonGoods(string name)
    {
        goods进货Panel.SetActive(true);
        goods进货Panel.GetComponent<Goods进货_Controller>().InitData(name);
        AudioManager._Instance.audio按键音.Play();
    }

    //更新界面显示
    public void 进货回调(string name)
    {
        // Uses the position match with listGoodsItem to update only the 库存 label of the item
        // showing this goods. Nothing changes if the goods is not in the current 小分类.
        for (int i = 0; i < list所有商品数据分类存储.Count; i++)
        {
            DataGoods dataGoods = list所有商品数据分类存储[i];
            if (dataGoods.Goods == name)
            {
                listGoodsItem[i].transform.Find("库存").GetComponent<Text>().text = "库存:" + dataGoods.库存;
            }
        }

        //镁团的也改变
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            // For each list镁团商品数据 entry, this copies 库存 from the first list所有商品数据 entry with the
            // same Goods name. Entries with no match keep their old 库存.
            for (int j = 0; j < DataManager._Instance.list所有商品数据.Count; j++)
            {
                if (DataManager._Instance.list镁团商品数据[i].Goods == DataManager._Instance.list所有商品数据[j].Goods)
                {
                    DataManager._Instance.list镁团商品数据[i].库存 = DataManager._Instance.list所有商品数据[j].库存;
                    break;
                }
            }
        }
    }
}
