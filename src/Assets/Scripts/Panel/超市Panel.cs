/*
 * Shows the shop's shelf as 100 pre-built rows, where row i displays
 * DataManager._Instance.list超市商品[i]. Start wires the sort, back-to-top and statistics buttons,
 * builds the rows, hides the lock overlay on the first N rows (N read from text规模) and fills rows
 * from the list. Removing or sorting a product changes that shared list, resets the unlocked rows
 * to placeholders and refills them, so the rows follow the list's new order.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class 超市Panel : MonoBehaviour
{
    [Header("Item超市商品")]
    public Text text规模;
    public GameObject item超市商品;
    public Transform layout超市;

    [Header("控制按钮")]
    public ScrollRect scrollRect;
    public Button button回到顶部;
    public Button button销量降序;
    public Button button销量升序;
    public Button button利润降序;
    public Button button利润升序;

    public Button button统计;
    public GameObject panel统计;

    void Start()
    {
        button回到顶部.onClick.AddListener(OnButton回到顶部);
        // Each sort button passes its own GameObject name, which must be one of the four keys
        // tested in OnButton排序.
        button销量降序.onClick.AddListener(() =>
        {
            OnButton排序(button销量降序.name);
        });
        button销量升序.onClick.AddListener(() =>
        {
            OnButton排序(button销量升序.name);
        });
        button利润降序.onClick.AddListener(() =>
        {
            OnButton排序(button利润降序.name);
        });
        button利润升序.onClick.AddListener(() =>
        {
            OnButton排序(button利润升序.name);
        });
        button统计.onClick.AddListener(OnButton统计);

        生成超市商品Item();
        超市规模解锁();
        刷新超市商品界面();
    }

    private void 生成超市商品Item()
    {
        // The row count is fixed at 100, so list超市商品 must not hold more than 100 products or the
        // refresh loops index past the rows.
        for (int i = 0; i < 100; i++)
        {
            GameObject item = Instantiate(item超市商品, layout超市);

            // Copies the loop variable so each lambda keeps its own row index, since a C# for-loop
            // variable is shared by every closure made in the loop.
            int index = i;
            item.transform.Find("下架").GetComponent<Button>().onClick.AddListener(() =>
            {
                OnButton下架(index);
            });
            list超市商品Item.Add(item);
        }
    }

    public void 超市规模解锁()
    {
        // text规模 must hold an integer no greater than the row count; each of the first that many
        // rows has its 解锁 overlay deactivated.
        int temp = int.Parse(text规模.text);
        for (int i = 0; i < temp; i++)
        {
            list超市商品Item[i].transform.Find("解锁").gameObject.SetActive(false);
        }
    }

    private void OnButton下架(int index)
    {
        // Clears the listed flag on the first catalogue entry whose 商品 equals the removed product;
        // this lookup runs before RemoveAt shifts the indices.
        for (int i = 0; i < DataManager._Instance.list所有商品.Count; i++)
        {
            if (DataManager._Instance.list所有商品[i].商品 == DataManager._Instance.list超市商品[index].商品)
            {
                DataManager._Instance.list所有商品[i].是否上架 = false;
                break;
            }
        }
        DataManager._Instance.list超市商品.RemoveAt(index);

        // Reset then refill moves later products up one row. Example: with 3 products, removing
        // index 1 refills rows 0 and 1, and row 2 is reset to 待上架.
        Init超市商品界面();
        刷新超市商品界面();
    }

    public void Init超市商品界面()
    {
        // Only unlocked rows are reset; rows beyond the scale are left as they are.
        int temp = int.Parse(text规模.text);
        for (int i = 0; i < temp; i++)
        {
            list超市商品Item[i].transform.Find("商品").GetComponent<Text>().text = "待上架";
            list超市商品Item[i].transform.Find("库存").GetComponent<Text>().text = 0 + "";
            list超市商品Item[i].transform.Find("售价").GetComponent<Text>().text = 0 + "";
            list超市商品Item[i].transform.Find("销量").GetComponent<Text>().text = 0 + "";
            list超市商品Item[i].transform.Find("利润").GetComponent<Text>().text = 0 + "";
            list超市商品Item[i].transform.Find("下架").gameObject.SetActive(false);
        }

    }

    public void 刷新超市商品界面()
    {
        for (int i = 0; i < DataManager._Instance.list超市商品.Count; i++)
        {
            list超市商品Item[i].transform.Find("商品").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].商品;
            list超市商品Item[i].transform.Find("库存").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].库存 + "";
            list超市商品Item[i].transform.Find("售价").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].售价;
            list超市商品Item[i].transform.Find("销量").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].销量 + "";
            list超市商品Item[i].transform.Find("利润").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].利润 + "";
            list超市商品Item[i].transform.Find("下架").gameObject.SetActive(true);
        }
    }

    public void 上架商品回调()
    {
        // Fills only the row for the last list entry, so it relies on the new product having just
        // been appended.
        int i = DataManager._Instance.list超市商品.Count - 1;

        list超市商品Item[i].transform.Find("商品").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].商品;
        list超市商品Item[i].transform.Find("库存").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].库存 + "";
        list超市商品Item[i].transform.Find("售价").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].售价;
        list超市商品Item[i].transform.Find("销量").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].销量 + "";
        list超市商品Item[i].transform.Find("利润").GetComponent<Text>().text = DataManager._Instance.list超市商品[i].利润 + "";
        list超市商品Item[i].transform.Find("下架").gameObject.SetActive(true);
    }

    private void OnButton回到顶部()
    {
        // 1 is the top of the vertical scroll range.
        scrollRect.verticalNormalizedPosition = 1;
    }

    private void OnButton排序(string tempName)
    {
        if (tempName == "销量降序")
        {
            销量从大到小();
        }
        if (tempName == "销量升序")
        {
            // Ascending order is the descending sort reversed in place.
            销量从大到小();
            DataManager._Instance.list超市商品.Reverse();
        }

        if (tempName == "利润降序")
        {
            利润从大到小();
        }
        if (tempName == "利润升序")
        {
            利润从大到小();
            DataManager._Instance.list超市商品.Reverse();
        }

        Init超市商品界面();
        刷新超市商品界面();
    }

    private void OnButton统计()
    {
        panel统计.SetActive(true);
    }

    public List<GameObject> list超市商品Item = new List<GameObject>();

    /// <summary>
    /// Selection sort, descending: for each position i it finds the largest 利润 at or after i and
    /// swaps it into i. Example: 利润 [5, 9, 2] swaps 9 to the front, giving [9, 5, 2]; later passes
    /// find nothing larger.
    /// </summary>
    private void 利润从大到小()
    {
        for (int i = 0; i < DataManager._Instance.list超市商品.Count; i++)
        {
            int max = i;

            for (int j = i; j < DataManager._Instance.list超市商品.Count; j++)
            {
                if (DataManager._Instance.list超市商品[j].利润 > DataManager._Instance.list超市商品[max].利润)
                {
                    max = j;
                }
            }

            Data超市商品 tempData = DataManager._Instance.list超市商品[max];
            DataManager._Instance.list超市商品[max] = DataManager._Instance.list超市商品[i];
            DataManager._Instance.list超市商品[i] = tempData;
        }
    }

    /// <summary>
    /// Same selection sort as 利润从大到小, keyed on 销量.
    /// </summary>
    private void 销量从大到小()
    {
        for (int i = 0; i < DataManager._Instance.list超市商品.Count; i++)
        {
            int max = i;

            for (int j = i; j < DataManager._Instance.list超市商品.Count; j++)
            {
                if (DataManager._Instance.list超市商品[j].销量 > DataManager._Instance.list超市商品[max].销量)
                {
                    max = j;
                }
            }

            Data超市商品 tempData = DataManager._Instance.list超市商品[max];
            DataManager._Instance.list超市商品[max] = DataManager._Instance.list超市商品[i];
            DataManager._Instance.list超市商品[i] = tempData;
        }
    }
}
