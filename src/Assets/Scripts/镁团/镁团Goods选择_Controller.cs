/*
 * Builds the goods picker as one text button per catalogue entry and reports each pick back to
 * 镁团GoodsController. Entries with zero stock are hidden when the list is built. 商品上架调用 shows
 * stocked entries again each time the picker opens. A pick colours its entry green, and 商品下架调用
 * turns it black again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 镁团Goods选择_Controller : MonoBehaviour
{
    public 镁团GoodsController 镁团goodsController;
    public Transform goods选择Layout;
    public GameObject itemGoods外卖选择;

    List<GameObject> listGoods = new List<GameObject>();

    private void Awake()
    {
        for (int i = 0; i < DataManager._Instance.list所有商品数据.Count; i++)
        {
            DataGoods dataGoods = DataManager._Instance.list所有商品数据[i];
            GameObject temp = Instantiate(itemGoods外卖选择, goods选择Layout);
            temp.name = dataGoods.Goods;
            temp.GetComponent<Text>().text = dataGoods.Goods;
            // Stock, cost, price and category are read from the captured record at click time. The
            // GameObject name carries the goods name.
            temp.GetComponent<Button>().onClick.AddListener(() => OnButtonGoods(temp, dataGoods.库存, dataGoods.进价, dataGoods.建议售价, dataGoods.分类));
            listGoods.Add(temp);
            if (dataGoods.库存 != 0) listGoods[i].SetActive(true);
            else listGoods[i].SetActive(false);
        }
    }

    public void 商品上架调用()
    {
        for (int i = 0; i < DataManager._Instance.list所有商品数据.Count; i++)
        {
            // Only ever activates entries. Indices line up because listGoods was built in
            // catalogue order.
            if (DataManager._Instance.list所有商品数据[i].库存 != 0)
                listGoods[i].SetActive(true);
        }
    }
    public void 商品下架调用(string name)
    {
        for (int i = 0; i < listGoods.Count; i++)
        {
            if (listGoods[i].GetComponent<Text>().text == name)
            {
                listGoods[i].GetComponent<Text>().color = Color.black;
            }
        }
    }


    private void OnButtonGoods(GameObject game,int 库存,double 进价,double 建议售价, string 分类)
    {
        game.transform.GetComponent<Text>().color = Color.green;
        镁团goodsController.商品选择界面回调(game.name, 库存, 进价, 建议售价, 分类);
        // Closes the picker after each pick.
        this.gameObject.SetActive(false);
    }

}
