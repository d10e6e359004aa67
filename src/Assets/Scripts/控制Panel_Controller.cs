/*
 * Finds six toggles among this object's children by name and routes their changes to OnToggle,
 * which acts only when the Goods or 镁团 toggle is switched on. For Goods it re-selects the 一档
 * toggle inside GoodsPanel, and for 镁团 it switches on the first child toggle of 镁团Panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class 控制Panel_Controller : MonoBehaviour
{
    private Toggle toggleSupermarket;
    private Toggle toggleGoods;
    private Toggle toggle镁团;
    private Toggle toggle锇了么;
    private Toggle toggleShopping;
    private Toggle toggleSetting;

    void Start()
    {
        Init控件();
    }

    private void OnToggle(bool boo, string name)
    {
        if (boo)
        {
            if (name == "Goods")
            {
                // The path is GoodsPanel, then its second child (index 1), then 一档; the null check
                // skips the reset when that child has no 一档.
                if (toggleGoods.transform.Find("GoodsPanel").GetChild(1).Find("一档") != null)
                {
                    // Setting isOn to false and back to true makes the Toggle fire onValueChanged
                    // even when it was already on, so its listeners run again each time Goods is
                    // switched on.
                    toggleGoods.transform.Find("GoodsPanel").GetChild(1).Find("一档").GetComponent<Toggle>().isOn = false;
                    toggleGoods.transform.Find("GoodsPanel").GetChild(1).Find("一档").GetComponent<Toggle>().isOn = true;
                }
            }
            if (name == "镁团")
            {
                // Unlike Goods, this only sets true, so no change event fires if that toggle is
                // already on.
                toggle镁团.transform.Find("镁团Panel").GetChild(0).GetComponent<Toggle>().isOn = true;

            }
        }
    }

    private void Init控件()
    {
        // Each child must exist under exactly these names, since Find returns null otherwise and
        // GetComponent on it throws. These names are also the strings OnToggle compares against.
        toggleSupermarket = transform.Find("Supermarket").GetComponent<Toggle>();
        toggleGoods       = transform.Find("Goods").GetComponent<Toggle>();
        toggle镁团        = transform.Find("镁团").GetComponent<Toggle>();
        toggle锇了么      = transform.Find("锇了么").GetComponent<Toggle>();
        toggleShopping    = transform.Find("Shopping").GetComponent<Toggle>();
        toggleSetting     = transform.Find("Setting").GetComponent<Toggle>();
        toggleSupermarket.onValueChanged.AddListener((bool boo) => { OnToggle(boo, toggleSupermarket.name); });
        toggleGoods.onValueChanged.AddListener(      (bool boo) => { OnToggle(boo, toggleGoods.name); });
        toggle镁团.onValueChanged.AddListener(       (bool boo) => { OnToggle(boo, toggle镁团.name); });
        toggle锇了么.onValueChanged.AddListener(     (bool boo) => { OnToggle(boo, toggle锇了么.name); });
        toggleShopping.onValueChanged.AddListener(   (bool boo) => { OnToggle(boo, toggleShopping.name); });
        toggleSetting.onValueChanged.AddListener(    (bool boo) => { OnToggle(boo, toggleSetting.name); });
        
    }
}
