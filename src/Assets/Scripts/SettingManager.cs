/*
 * Switches the UI skin among 26 styles. Start hooks each style button to OnButton with the
 * button's GameObject name, OnButton turns that name into an index from 0 to 25, and 改变颜色 uses
 * that index both to show the matching selection icon and to pick a sprite from two sprite lists.
 * Square sprites go to the background images in the serialized lists and to item objects held by
 * goodsPanel_Controller and goodsController镁团, while that panel's category items get the rectangle
 * sprite. currentIndex is the only state kept between clicks, and it stops the same index from
 * being applied twice in a row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SettingManager : MonoBehaviour
{
    /// <summary>
    /// Supplies the three goods item lists that 改变颜色 restyles; they are read on each click, so only
    /// items present at that moment are restyled.
    /// </summary>
    public GoodsPanel_Controller goodsPanel_Controller;
    public 镁团GoodsController goodsController镁团;
    /// <summary>
    /// Restyled through its Image component, so the object must carry one.
    /// </summary>
    public GameObject 镁团锇了么新订单背景;

    [Header("要更换背景的有哪些")]
    public List<Image> list主界面 = new List<Image>();
    public List<Image> listGoods进货 = new List<Image>();
    [Header("镁团相关")]
    public List<Image> list镁团 = new List<Image>();
    public List<Image> list镁团订单自动栏背景 = new List<Image>();
    public List<Image> list镁团数据背景 = new List<Image>();
    public List<Image> list镁团营销背景 = new List<Image>();
    public List<Image> list镁团推广背景 = new List<Image>();
    [Header("其它")]
    public List<Image> list设置 = new List<Image>();
    public List<Image> list问号 = new List<Image>();
    [Header("资源加载")]
    public List<Sprite> listSprite正方形 = new List<Sprite>();
    /// <summary>
    /// Same index rule as the square list, and also at least 26 entries; used only for the category
    /// items of goodsPanel_Controller.
    /// </summary>
    public List<Sprite> listSprite长方形 = new List<Sprite>();

    /// <summary>
    /// Index of the style last applied. It starts at 0, so picking style 0 before any other does
    /// nothing, because 改变颜色 returns early on a matching index.
    /// </summary>
    private int currentIndex;
    [Header("控件")]
    #region 声明控件
    public Button 经典蓝;
    public Button 护眼灰;
    public Button 清新绿;
    public Button 可爱红;
    public Button 调皮粉;
    public Button 立体冷艳紫;
    public Button 立体可爱橙;
    public Button 立体护眼灰;
    public Button 立体清新绿;
    public Button 立体热情红;
    public Button 立体经典蓝;
    public Button 立体通用黄;
    public Button 白框冷艳紫;
    public Button 白框可爱橙;
    public Button 白框护眼灰;
    public Button 白框清新绿;
    public Button 白框热情红;
    public Button 白框经典蓝;
    public Button 白框通用黄;
    public Button 同框冷艳紫;
    public Button 同框可爱橙;
    public Button 同框护眼灰;
    public Button 同框清新绿;
    public Button 同框热情红;
    public Button 同框经典蓝;
    public Button 同框通用黄;

    public Image image经典蓝;
    public Image image护眼灰;
    public Image image清新绿;
    public Image image可爱橙;
    public Image image调皮粉;
    public Image image立体冷艳紫;
    public Image image立体可爱橙;
    public Image image立体护眼灰;
    public Image image立体清新绿;
    public Image image立体热情红;
    public Image image立体经典蓝;
    public Image image立体通用黄;
    public Image image白框冷艳紫;
    public Image image白框可爱橙;
    public Image image白框护眼灰;
    public Image image白框清新绿;
    public Image image白框热情红;
    public Image image白框经典蓝;
    public Image image白框通用黄;
    public Image image同框冷艳紫;
    public Image image同框可爱橙;
    public Image image同框护眼灰;
    public Image image同框清新绿;
    public Image image同框热情红;
    public Image image同框经典蓝;
    public Image image同框通用黄;
    /// <summary>
    /// Filled by 添加所有Icon in the same order as the indexes in OnButton, so position n holds the
    /// selection mark for style n.
    /// </summary>
    private List<Image> listIcon = new List<Image>();
    #endregion

    /// <summary>
    /// Each listener passes the clicked button's GameObject name, not the field name, so the names
    /// set in the scene must match the strings tested in OnButton.
    /// </summary>
    void Start()
    {
        #region 按钮
        // 主题皮肤  
        经典蓝.onClick.AddListener(() => { OnButton(经典蓝.name); });
        护眼灰.onClick.AddListener(() => { OnButton(护眼灰.name); });
        清新绿.onClick.AddListener(() => { OnButton(清新绿.name); });
        可爱红.onClick.AddListener(() => { OnButton(可爱红.name); });
        调皮粉.onClick.AddListener(() => { OnButton(调皮粉.name); });

        // 桌面图标 
        立体冷艳紫.onClick.AddListener(() => { OnButton(立体冷艳紫.name); });
        立体可爱橙.onClick.AddListener(() => { OnButton(立体可爱橙.name); });
        立体护眼灰.onClick.AddListener(() => { OnButton(立体护眼灰.name); });
        立体清新绿.onClick.AddListener(() => { OnButton(立体清新绿.name); });
        立体热情红.onClick.AddListener(() => { OnButton(立体热情红.name); });
        立体经典蓝.onClick.AddListener(() => { OnButton(立体经典蓝.name); });
        立体通用黄.onClick.AddListener(() => { OnButton(立体通用黄.name); });

        白框冷艳紫.onClick.AddListener(() => { OnButton(白框冷艳紫.name); });
        白框可爱橙.onClick.AddListener(() => { OnButton(白框可爱橙.name); });
        白框护眼灰.onClick.AddListener(() => { OnButton(白框护眼灰.name); });
        白框清新绿.onClick.AddListener(() => { OnButton(白框清新绿.name); });
        白框热情红.onClick.AddListener(() => { OnButton(白框热情红.name); });
        白框经典蓝.onClick.AddListener(() => { OnButton(白框经典蓝.name); });
        白框通用黄.onClick.AddListener(() => { OnButton(白框通用黄.name); });

        同框冷艳紫.onClick.AddListener(() => { OnButton(同框冷艳紫.name); });
        同框可爱橙.onClick.AddListener(() => { OnButton(同框可爱橙.name); });
        同框护眼灰.onClick.AddListener(() => { OnButton(同框护眼灰.name); });
        同框清新绿.onClick.AddListener(() => { OnButton(同框清新绿.name); });
        同框热情红.onClick.AddListener(() => { OnButton(同框热情红.name); });
        同框经典蓝.onClick.AddListener(() => { OnButton(同框经典蓝.name); });
        同框通用黄.onClick.AddListener(() => { OnButton(同框通用黄.name); });
        #endregion

        添加所有Icon();
    }
    private void 添加所有Icon()
    {
        // The order of these Add calls is the index order: for example, the thirteenth,
        // image白框冷艳紫, sits at 12, which matches the 白框冷艳紫 case in OnButton.
        listIcon.Add(image经典蓝); listIcon.Add(image护眼灰); listIcon.Add(image清新绿); listIcon.Add(image可爱橙);
        listIcon.Add(image调皮粉); listIcon.Add(image立体冷艳紫); listIcon.Add(image立体可爱橙); listIcon.Add(image立体护眼灰);
        listIcon.Add(image立体清新绿); listIcon.Add(image立体热情红); listIcon.Add(image立体经典蓝); listIcon.Add(image立体通用黄);
        listIcon.Add(image白框冷艳紫); listIcon.Add(image白框可爱橙); listIcon.Add(image白框护眼灰); listIcon.Add(image白框清新绿);
        listIcon.Add(image白框热情红); listIcon.Add(image白框经典蓝); listIcon.Add(image白框通用黄); listIcon.Add(image同框冷艳紫);
        listIcon.Add(image同框可爱橙); listIcon.Add(image同框护眼灰); listIcon.Add(image同框清新绿); listIcon.Add(image同框热情红);
        listIcon.Add(image同框经典蓝); listIcon.Add(image同框通用黄);
    }

    /// <summary>
    /// The names are all different, so at most one test matches, and a name matching none leaves
    /// the style unchanged. For example, a button named 白框护眼灰 gives index 14.
    /// </summary>
    private void OnButton(string name)
    {
        if (name == "经典蓝") 改变颜色(0);
        if (name == "护眼灰") 改变颜色(1);
        if (name == "清新绿") 改变颜色(2);
        if (name == "可爱橙") 改变颜色(3);
        if (name == "调皮粉") 改变颜色(4);

        if (name == "立体冷艳紫") 改变颜色(5);
        if (name == "立体可爱橙") 改变颜色(6);
        if (name == "立体护眼灰") 改变颜色(7);
        if (name == "立体清新绿") 改变颜色(8);
        if (name == "立体热情红") 改变颜色(9);
        if (name == "立体经典蓝") 改变颜色(10);
        if (name == "立体通用黄") 改变颜色(11);

        if (name == "白框冷艳紫") 改变颜色(12);
        if (name == "白框可爱橙") 改变颜色(13);
        if (name == "白框护眼灰") 改变颜色(14);
        if (name == "白框清新绿") 改变颜色(15);
        if (name == "白框热情红") 改变颜色(16);
        if (name == "白框经典蓝") 改变颜色(17);
        if (name == "白框通用黄") 改变颜色(18);

        if (name == "同框冷艳紫") 改变颜色(19);
        if (name == "同框可爱橙") 改变颜色(20);
        if (name == "同框护眼灰") 改变颜色(21);
        if (name == "同框清新绿") 改变颜色(22);
        if (name == "同框热情红") 改变颜色(23);
        if (name == "同框经典蓝") 改变颜色(24);
        if (name == "同框通用黄") 改变颜色(25);
    }

    private void 改变颜色(int index)
    {
        // Skipping a repeated click avoids reassigning every sprite to the value it already has.
        if (currentIndex == index) return;

        #region  拿到所有按钮，关闭显示，唯独点击的哪个显示
        // After this loop only the icon at index is active and every other icon is hidden.
        for (int i = 0; i < listIcon.Count; i++)
        {
            listIcon[i].gameObject.SetActive(false);
            listIcon[index].gameObject.SetActive(true);
        }
        #endregion

        #region 改变界面各个控件的样式，

        // 主对话框 
        for (int i = 0; i < list主界面.Count; i++)
        {
            list主界面[i].sprite = listSprite正方形[index];
        }

        // 商铺名片
        for (int i = 0; i < goodsPanel_Controller.listGoodsItem_小分类.Count; i++)
        {
            // Besides the item's own Image, its child named Image is restyled too, so each item
            // needs that child; Find returns null without it and the GetComponent call then
            // throws.
            goodsPanel_Controller.listGoodsItem_小分类[i].GetComponent<Image>().sprite = listSprite长方形[index];
            goodsPanel_Controller.listGoodsItem_小分类[i].transform.Find("Image").GetComponent<Image>().sprite = listSprite长方形[index];
        }

        for (int i = 0; i < goodsPanel_Controller.listGoodsItem_大分类.Count; i++)
        {
            goodsPanel_Controller.listGoodsItem_大分类[i].GetComponent<Image>().sprite = listSprite长方形[index];
            goodsPanel_Controller.listGoodsItem_大分类[i].transform.Find("Image").GetComponent<Image>().sprite = listSprite长方形[index];
        }

        for (int i = 0; i < goodsPanel_Controller.listGoodsItem.Count; i++)
        {
            goodsPanel_Controller.listGoodsItem[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }

        // 商铺进货单
        for (int i = 0; i < listGoods进货.Count; i++)
        {
            listGoods进货[i].sprite = listSprite正方形[index];
        }

        //镁团
        for (int i = 0; i < list镁团.Count; i++)
        {
            list镁团[i].sprite = listSprite正方形[index];
        }

        //镁团商品对话框
        for (int i = 0; i < goodsController镁团.listGoodsItem.Count; i++)
        {
            goodsController镁团.listGoodsItem[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }

        // 镁团订单对话框
        镁团锇了么新订单背景.GetComponent<Image>().sprite = listSprite正方形[index];
        for (int i = 0; i < list镁团订单自动栏背景.Count; i++)
        {
            list镁团订单自动栏背景[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }

        // 镁团数据界面
        for (int i = 0; i < list镁团数据背景.Count; i++)
        {
            list镁团数据背景[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }

        // 镁团营销界面
        for (int i = 0; i < list镁团营销背景.Count; i++)
        {
            list镁团营销背景[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }

        // 镁团推广界面
        for (int i = 0; i < list镁团推广背景.Count; i++)
        {
            list镁团推广背景[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }

        for (int i = 0; i < list设置.Count; i++)
        {
            list设置[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }

        for (int i = 0; i < list问号.Count; i++)
        {
            list问号[i].GetComponent<Image>().sprite = listSprite正方形[index];
        }
        #endregion

        // Stored only after every assignment succeeds, so if one throws, the index is not recorded
        // and the same click tries the whole restyle again.
        currentIndex = index;
    }
}
