/*
 * Runs the delivery-platform goods tab. One row prefab is spawned per entry in DataManager's full
 * goods list, and the first rows are filled from list镁团商品数据, the shared list of listed goods. Each
 * row's buttons call back here with the row object, so listing, delisting and price steps change
 * both the row texts and the shared list. Listing goes through the selection panel, which returns
 * the chosen goods through 商品选择界面回调. Sorting toggles reorder the shared list in place, and 刷新界面数据
 * then redraws every row in list order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 镁团GoodsController : MonoBehaviour
{
    public ScrollRect scrollRect;
    public Transform goodsLayout;
    /// <summary>
    /// Row prefab. Each instance needs the children Goods, 总销量/总销量, 总库存/总库存, 售价/售价, 售价/加, 售价/减, 上架
    /// and 下架, because every method looks them up by these names.
    /// </summary>
    public GameObject itemGodds外卖;
    public GameObject 镁团商品选择Panel;
    Toggle toggleSelf;
    public Toggle toggle销量降序;
    public Toggle toggle销量升序;
    public Toggle toggle库存降序;
    public Toggle toggle库存升序;
    /// <summary>
    /// Row whose 上架 button opened the selection panel. 商品选择界面回调 fills this row.
    /// </summary>
    GameObject currentItem;
    /// <summary>
    /// Set when the picked goods is already listed. Only OnButton上架 clears it, so it blocks every
    /// callback until the panel is opened again.
    /// </summary>
    bool 是否重复 = false;
    private void Start()
    {
        toggleSelf = transform.GetComponent<Toggle>();
        toggleSelf.onValueChanged.AddListener(OnToggleSelf);
        // Each sort toggle passes its own GameObject name, and OnToggle排序 matches that name
        // against fixed strings, so the scene names must equal those strings.
        toggle销量降序.onValueChanged.AddListener((boo) => OnToggle排序(boo, toggle销量降序.name));
        toggle销量升序.onValueChanged.AddListener((boo) => OnToggle排序(boo, toggle销量升序.name));
        toggle库存降序.onValueChanged.AddListener((boo) => OnToggle排序(boo, toggle库存降序.name));
        toggle库存升序.onValueChanged.AddListener((boo) => OnToggle排序(boo, toggle库存升序.name));

        // Rows must exist before Init镁团商品数据 fills them by index.
        CreateGoodsItem();
        Init镁团商品数据();
    }

    private void CreateGoodsItem()
    {
        // One row per catalogue goods, which caps how many goods can be listed at once.
        for (int i = 0; i < DataManager._Instance.list所有商品数据.Count; i++)
        {
            GameObject temp = Instantiate(itemGodds外卖, goodsLayout);
            // Each lambda captures its own temp, so a click always acts on the row it was made
            // for.
            temp.transform.Find("售价").Find("加").GetComponent<Button>().onClick.AddListener(() => OnButton售价(temp, "加"));
            temp.transform.Find("售价").Find("减").GetComponent<Button>().onClick.AddListener(() => OnButton售价(temp, "减"));
            temp.transform.Find("上架").GetComponent<Button>().onClick.AddListener(() => OnButton上架(temp));
            temp.transform.Find("下架").GetComponent<Button>().onClick.AddListener(() => OnButton下架(temp));
            listGoodsItem.Add(temp);
        }
    }

    // 初始化镁团商品数据
    private void Init镁团商品数据()
    {
        // Row i shows record i, which relies on the listed list being no longer than
        // listGoodsItem. Rows past its count keep the prefab's default look.
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            listGoodsItem[i].transform.Find("Goods").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].Goods;
            listGoodsItem[i].transform.Find("总销量").Find("总销量").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].销量 + "";
            listGoodsItem[i].transform.Find("总库存").Find("总库存").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].库存 + "";
            listGoodsItem[i].transform.Find("售价").Find("售价").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].售价 + "";
            listGoodsItem[i].transform.Find("售价").Find("加").GetComponent<Button>().interactable = true;
            listGoodsItem[i].transform.Find("售价").Find("减").GetComponent<Button>().interactable = true;
            listGoodsItem[i].transform.Find("上架").GetComponent<Button>().gameObject.SetActive(false);
            listGoodsItem[i].transform.Find("下架").GetComponent<Button>().gameObject.SetActive(true);
        }
    }

    // 待上架Goods按钮回调：开启选择界面
    private void OnButton上架(GameObject item)
    {
        currentItem = item;
        是否重复 = false;
        镁团商品选择Panel.SetActive(true);
        镁团商品选择Panel.GetComponent<镁团Goods选择_Controller>().商品上架调用();
    }

    // 选中Goods按钮回调：下架逻辑
    private void OnButton下架(GameObject item)
    {
        // Matching uses the name text shown on the row, so the row has to be read here, before it
        // is reset below.
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            if (DataManager._Instance.list镁团商品数据[i].Goods == item.transform.Find("Goods").GetComponent<Text>().text)
            {
                DataManager._Instance.list镁团商品数据.RemoveAt(i);
            }
        }
        // Tells the selection panel to turn this goods's entry back to black.
        镁团商品选择Panel.GetComponent<镁团Goods选择_Controller>().商品下架调用(item.transform.Find("Goods").GetComponent<Text>().text);

        // Puts the row into the placeholder state. 刷新界面数据 also detects this state by the text 待上架.
        item.transform.Find("Goods").GetComponent<Text>().text = "待上架";
        item.transform.Find("总销量").Find("总销量").GetComponent<Text>().text = "" + 0;
        item.transform.Find("总库存").Find("总库存").GetComponent<Text>().text = "" + 0;
        item.transform.Find("售价").Find("售价").GetComponent<Text>().text = "" + 0;
        item.transform.Find("售价").Find("加").GetComponent<Button>().interactable = false;
        item.transform.Find("售价").Find("减").GetComponent<Button>().interactable = false;
        item.transform.Find("上架").GetComponent<Button>().gameObject.SetActive(true);
        item.transform.Find("下架").GetComponent<Button>().gameObject.SetActive(false);
    }

    private void OnButton售价(GameObject item, string selfName/*item本身的名字*/)
    {
        // The price comes from the row text, not from the data list. For example, 2.3 with 加 gives
        // 2.4 after rounding to one decimal, and 0.0 with 减 is clamped to 0.
        double currentValue = double.Parse(item.transform.Find("售价").Find("售价").GetComponent<Text>().text);
        string currentName = item.transform.Find("Goods").GetComponent<Text>().text;
        if (selfName == "加") currentValue += 0.1;
        if (selfName == "减") currentValue -= 0.1;
        if (currentValue < 0) currentValue = 0;
        item.transform.Find("售价").Find("售价").GetComponent<Text>().text = "" + System.Math.Round(currentValue, 1);
        // Writes the same rounded price to every record whose name matches the row.
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            if (currentName == DataManager._Instance.list镁团商品数据[i].Goods)
            {
                DataManager._Instance.list镁团商品数据[i].售价 = System.Math.Round(currentValue, 1);
            }
        }
    }

    private void OnToggleSelf(bool boo)
    {
        if (boo)
        {
            // Scrolls to the top each time the tab is switched on, before redrawing.
            scrollRect.verticalNormalizedPosition = 1;
            刷新界面数据();
        }
        else
            镁团商品选择Panel.SetActive(false);
    }

    private void OnToggle排序(bool boo, string name)
    {
        if (boo)
        {
            // Both orders reuse the descending sort. Ascending is the descending result reversed,
            // so equal values also come out in reverse order.
            if (name == "销量降序")
            {
                销量从大到小();
            }
            if (name == "销量升序")
            {
                销量从大到小();
                DataManager._Instance.list镁团商品数据.Reverse();
            }
            if (name == "库存降序")
            {
                库存从大到小();
            }
            if (name == "库存升序")
            {
                库存从大到小();
                DataManager._Instance.list镁团商品数据.Reverse();
            }
            // The shared list is reordered in place, so the new order persists for every later
            // redraw.
            刷新界面数据();
        }
    }

    // 商品选择回调
    public void 商品选择界面回调(string name,int 库存,double 进价,double 建议售价,string 分类)
    {
        // Checks by name whether the goods is already listed.
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            if (DataManager._Instance.list镁团商品数据[i].Goods == name)
            {
                是否重复=true;
                break;
            }
        }
        if (!是否重复)
        {
            // The row GameObject is renamed as well as its text.
            currentItem.name = name;
            currentItem.transform.Find("Goods").GetComponent<Text>().text = name;
            currentItem.transform.Find("总库存").Find("总库存").GetComponent<Text>().text = "" + 库存;
            currentItem.transform.Find("上架").GetComponent<Button>().gameObject.SetActive(false);
            currentItem.transform.Find("下架").GetComponent<Button>().gameObject.SetActive(true);
            currentItem.transform.Find("售价").Find("售价").GetComponent<Text>().text = "" + 建议售价;
            currentItem.transform.Find("售价").Find("加").GetComponent<Button>().interactable = true;
            currentItem.transform.Find("售价").Find("减").GetComponent<Button>().interactable = true;
            // The new record is appended at the end, so its index can differ from the row it is
            // shown in until the next redraw.
            DataGoods镁团 tempDataGoods = new DataGoods镁团(name, 0, 库存, 建议售价, 进价, 建议售价,分类);
            DataManager._Instance.list镁团商品数据.Add(tempDataGoods);
        }
    }

    /// <summary>
    /// Selection sort by 库存, largest first. Each pass finds the index of the largest remaining
    /// value and swaps it into position i. For example, 3,7,5 becomes 7,3,5 after pass 0 and 7,5,3
    /// after pass 1. The strict &gt; keeps the earliest of equal values as the pick.
    /// </summary>
    public void 库存从大到小()
    {
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            int tmp = i;//变量tmp记录下较大值的下标默认为开始下标，随着 i 的增加，两个for循环开始对比，找出较大值的下标

            //开始对比较大值
            for (int j = i; j < DataManager._Instance.list镁团商品数据.Count; j++)
            {
                if (DataManager._Instance.list镁团商品数据[j].库存 > DataManager._Instance.list镁团商品数据[tmp].库存)
                {
                    tmp = j;//如果 list [ j ] > list [ tmp ] 的话 则把 j 保存在tmp中
                }
            }

            //将list[i]与list[tmp]的值互换, i取得较大值。
            //和当前的list[i]后的值对比完成后, i = 1+i 进入下次循环对比。
            //如果外循环走完，则按从最大开始的顺序存放list数组。
            DataGoods镁团 tmpListClass;
            tmpListClass = DataManager._Instance.list镁团商品数据[tmp];
            DataManager._Instance.list镁团商品数据[tmp] = DataManager._Instance.list镁团商品数据[i];
            DataManager._Instance.list镁团商品数据[i] = tmpListClass;
        }
    }
    /// <summary>
    /// Same selection sort as 库存从大到小, keyed on 销量.
    /// </summary>
    private void 销量从大到小()
    {
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            int tmp = i;//变量tmp记录下较大值的下标默认为开始下标，随着 i 的增加，两个for循环开始对比，找出较大值的下标

            //开始对比较大值
            for (int j = i; j < DataManager._Instance.list镁团商品数据.Count; j++)
            {
                if (DataManager._Instance.list镁团商品数据[j].销量 > DataManager._Instance.list镁团商品数据[tmp].销量)
                {
                    tmp = j;//如果 list [ j ] > list [ tmp ] 的话 则把 j 保存在tmp中
                }
            }

            //将list[i]与list[tmp]的值互换, i取得较大值。
            //和当前的list[i]后的值对比完成后, i = 1+i 进入下次循环对比。
            //如果外循环走完，则按从最大开始的顺序存放list数组。
            DataGoods镁团 tmpListClass;
            tmpListClass = DataManager._Instance.list镁团商品数据[tmp];
            DataManager._Instance.list镁团商品数据[tmp] = DataManager._Instance.list镁团商品数据[i];
            DataManager._Instance.list镁团商品数据[i] = tmpListClass;
        }
    }

    /// <summary>
    /// 只做界面刷新，无数据刷新
    /// </summary>
    public void 刷新界面数据()
    {
        // The first pass clears every filled row, so rows beyond the list's current length don't
        // keep stale goods.
        for (int i = 0; i < listGoodsItem.Count; i++)
        {
            if (listGoodsItem[i].transform.Find("Goods").GetComponent<Text>().text != "待上架")
            {
                listGoodsItem[i].transform.Find("Goods").GetComponent<Text>().text = "待上架";
                listGoodsItem[i].transform.Find("总销量").Find("总销量").GetComponent<Text>().text = "" + 0;
                listGoodsItem[i].transform.Find("总库存").Find("总库存").GetComponent<Text>().text = "" + 0;
                listGoodsItem[i].transform.Find("售价").Find("售价").GetComponent<Text>().text = "" + 0;
                listGoodsItem[i].transform.Find("售价").Find("加").GetComponent<Button>().interactable = false;
                listGoodsItem[i].transform.Find("售价").Find("减").GetComponent<Button>().interactable = false;
                listGoodsItem[i].transform.Find("上架").GetComponent<Button>().gameObject.SetActive(true);
                listGoodsItem[i].transform.Find("下架").GetComponent<Button>().gameObject.SetActive(false);
            }
        }
        // The second pass fills rows 0 to Count-1 in list order, which is how a sort becomes
        // visible.
        for (int i = 0; i < DataManager._Instance.list镁团商品数据.Count; i++)
        {
            listGoodsItem[i].transform.Find("Goods").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].Goods;
            listGoodsItem[i].transform.Find("总销量").Find("总销量").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].销量 + "";
            listGoodsItem[i].transform.Find("总库存").Find("总库存").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].库存 + "";
            listGoodsItem[i].transform.Find("售价").Find("售价").GetComponent<Text>().text = DataManager._Instance.list镁团商品数据[i].售价 + "";
            listGoodsItem[i].transform.Find("售价").Find("加").GetComponent<Button>().interactable = true;
            listGoodsItem[i].transform.Find("售价").Find("减").GetComponent<Button>().interactable = true;
            listGoodsItem[i].transform.Find("上架").GetComponent<Button>().gameObject.SetActive(false);
            listGoodsItem[i].transform.Find("下架").GetComponent<Button>().gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Spawned rows in creation order. After each redraw, index i is the on-screen slot for record
    /// i.
    /// </summary>
    public List<GameObject> listGoodsItem = new List<GameObject>();
}
