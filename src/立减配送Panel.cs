/*
 * Steps the delivery discount shown in text立减配送 by one per 加 or 减 click, within 0 to 5, and moves
 * the manager's shared 预估下单率 by 2 per step before redrawing both Texts.
 */
using UnityEngine;
using UnityEngine.UI;
public class 立减配送Panel : MonoBehaviour
{
    public Text text立减配送;
    public Button button加,button减;
    private int 立减配送;
    void Start()
    {
        button加.onClick.AddListener(() => { OnButton出价(button加.name); });
        button减.onClick.AddListener(() => { OnButton出价(button减.name); });

    }
    private void OnButton出价(string tempName)
    {
        // The count starts from the Text each click.
        立减配送 = int.Parse(text立减配送.text);
        if (tempName == "加")
        {
            立减配送++;
            镁团Manager.单例.预估下单率 += 2;
        }
        if (tempName == "减")
        {
            立减配送--;
            镁团Manager.单例.预估下单率 -= 2;
        }
        // At a bound the rate is reset to 5 + 2 × count (5 or 15), so clicks past the bound cannot
        // drift it.
        if (立减配送 < 0)
        {
            立减配送 = 0;
            镁团Manager.单例.预估下单率 = 5;
        }
        if (立减配送 > 5)
        {
            立减配送 = 5;
            镁团Manager.单例.预估下单率 = 15;
        }
        text立减配送.text = "" + 立减配送;
        镁团Manager.单例.text预估下单率.text = "" + 镁团Manager.单例.预估下单率;
    }
}
