/*
 * Builds the product-catalogue screen. Awake creates one toggle per category and a pool of item
 * rows, one per catalogue product. Picking a category hides the whole pool and reuses its first
 * rows for that category's products, naming each row after its product. The 上架 button shows only
 * for items not yet stocked, and only while the stock list is below the 规模 limit read from text规模.
 * Pressing it marks the catalogue entry stocked, appends a zeroed Data超市商品 to DataManager's stock
 * list and notifies 超市Panel.
 */
using System.Collections.Generic;    
using UnityEngine;   
using UnityEngine.UI;

public class 商品界面Panel : MonoBehaviour   
{    
    public 超市Panel panel超市;
    public Text text规模;
    /// <summary>
    /// Cached from text规模 each time a category is shown; it stays 0 until then, so 上架 presses are
    /// refused before any category is picked.
    /// </summary>
    private int 规模;

    public GameObject item商品分类;
    public Transform layout商品分类;
    public ToggleGroup group分类;
    public List<GameObject> list商品分类 = new List<GameObject>();

    public GameObject item商品;
    public Transform layout商品;
    public ToggleGroup group商品;
    List<GameObject> list所有商品Item = new List<GameObject>();
   
    void Awake()   
    {   
        Init商品分类();  
        Init所有商品Item();
    }
    
    //初始化商品分类
    void Init商品分类()
    {
        for (int i = 0; i < DataManager._Instance.listGoods大分类.Count; i++)
        {
            GameObject temp = Instantiate(item商品分类,layout商品分类);
            // The category string becomes the toggle's name, and the listener reads temp.name when
            // it fires.
            temp.name = DataManager._Instance.listGoods大分类[i];
            temp.transform.Find("TextNormal").GetComponent<Text>().text = DataManager._Instance.listGoods大分类[i];
            temp.transform.Find("TextSelect").GetComponent<Text>().text = DataManager._Instance.listGoods大分类[i];
            //添加监听
            temp.GetComponent<Toggle>().onValueChanged.AddListener((bool boo) => {
                OnToggle分类(boo, temp.name);
            });

            temp.GetComponent<Toggle>().group = group分类;
            list商品分类.Add(temp);
        }
    }
    
    //初始化所有商品Item
    void Init所有商品Item()
    {
        // The pool has as many rows as the catalogue has products, enough for even the largest
        // category.
        for (int i = 0; i < DataManager._Instance.list所有商品.Count; i++)
        {
            GameObject temp = Instantiate(item商品,layout商品);
            // The row itself is passed; its current name, set when a category is shown, identifies
            // the product to stock.
            temp.transform.Find("上架").GetComponent<Button>().onClick.AddListener(() => {
                OnButton上架(temp);
            });
            list所有商品Item.Add(temp);
        }
    }
    
    //给toggle添加监听
    //根据分类点亮所有商品Item
    void OnToggle分类(bool boo, string tempName)
    {
        // Only the toggle switching on redraws; the one switching off in the group does nothing.
        if(boo)
        {
            for (int i = 0; i < list所有商品Item.Count; i++)
            {
                list所有商品Item[i].SetActive(false);
            }

            List<Data所有商品> list = new List<Data所有商品>();
            for (int i = 0; i < DataManager._Instance.list所有商品.Count; i++)
            {
                if(tempName == DataManager._Instance.list所有商品[i].分类)
                {
                    list.Add(DataManager._Instance.list所有商品[i]);
                }
            }
            // An empty category leaves every row hidden.
            if(list.Count == 0) return;
            // A category with 3 products fills and shows rows 0–2, and the remaining rows stay
            // hidden.
            for (int i = 0; i < list.Count; i++)
            {
                list所有商品Item[i].SetActive(true);
                list所有商品Item[i].name = list[i].商品;
                list所有商品Item[i].transform.Find("商品").GetComponent<Text>().text = list[i].商品;
                list所有商品Item[i].transform.Find("进价").GetComponent<Text>().text = "进价:" + list[i].进价;
                if(list[i].是否上架)
                {
                    list所有商品Item[i].transform.Find("上架").gameObject.SetActive(false);
                }
                else{
                    list所有商品Item[i].transform.Find("上架").gameObject.SetActive(true);
                }
            }
            规模 = int.Parse(text规模.text);
            // Once the stock list has reached 规模 (e.g. 5 stocked with 规模 5), every 上架 button in
            // the category is hidden.
            if(DataManager._Instance.list超市商品.Count >= 规模)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    list所有商品Item[i].transform.Find("上架").gameObject.SetActive(false);
                }
            }
        }
    }

    //给按钮添加监听
    //上架相应商品
    void OnButton上架(GameObject temp)
    {
        if(DataManager._Instance.list超市商品.Count >= 规模)
        {   
            Debug.Log("上架商品数量超出规模了");
            return;
        }

        temp.transform.Find("上架").gameObject.SetActive(false);
        // Matches by product name, and the loop doesn't stop at the first match.
        for (int i = 0; i < DataManager._Instance.list所有商品.Count; i++)
        {
            if(DataManager._Instance.list所有商品[i].商品 == temp.name)
            {
                DataManager._Instance.list所有商品[i].是否上架 = true;
                string 商品 = DataManager._Instance.list所有商品[i].商品;
                string 进价 = DataManager._Instance.list所有商品[i].进价;
                string 售价 = DataManager._Instance.list所有商品[i].售价;
                // New stock starts with 库存, 销量 and 利润 at 0; 超市Manager's restock step raises 库存 on
                // later ticks.
                DataManager._Instance.list超市商品.Add(new Data超市商品(商品, 进价, 售价, 0, 0, 0));
                panel超市.上架商品回调();
            }
        }
    }
}
