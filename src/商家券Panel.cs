/*
 * Steps the merchant coupon count shown in text商家券 by one per 加 or 减 click, within 0 to 10, and
 * moves the manager's shared 预估进店率 by 2 per step before redrawing both Texts.
 */
using UnityEngine;
using UnityEngine.UI;
public class 商家券Panel : MonoBehaviour
{
    public Text text商家券;
    public Button button加, button减;
    private int 商家券;
    void Start()
    {
        button加.onClick.AddListener(() => { OnButton出价(button加.name); });
        button减.onClick.AddListener(() => { OnButton出价(button减.name); });
    }
    private void OnButton出价(string tempName)
    {
        // The count starts from the Text each click.
        商家券 = int.Parse(text商家券.text);
        if (tempName == "加")
        {
            商家券++;
            镁团Manager.单例.预估进店率 += 2;
        }
        if (tempName == "减")
        {
            商家券--;
            镁团Manager.单例.预估进店率 -= 2;
        }
        // At a bound the rate is reset to 10 + 2 × count (10 or 30), so clicks past the bound
        // cannot drift it.
        if (商家券 < 0)
        {
            商家券 = 0;
            镁团Manager.单例.预估进店率 = 10;
        }
        if (商家券 > 10)
        {
            商家券 = 10;
            镁团Manager.单例.预估进店率 = 30;
        }
        text商家券.text = "" + 商家券;
        镁团Manager.单例.text预估进店率.text = "" + 镁团Manager.单例.预估进店率;
    }
}
