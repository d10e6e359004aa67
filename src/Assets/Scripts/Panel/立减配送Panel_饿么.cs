/*
 * Steps a count shown in text立减配送 by 1 per button click, within 0 to 5. Each step moves
 * 饿么Manager.单例.预估下单率 by 2 and refreshes its text, and the count is re-parsed from the text on
 * every click.
 */
using UnityEngine;
using UnityEngine.UI;

public class 立减配送Panel_饿么 : MonoBehaviour
{
    public Text text立减配送;
    public Button button加;
    public Button button减;


    int 立减配送;

    void Start()
    {
        button加.onClick.AddListener(
            delegate 
            {
                OnButton出价(button加.name);
            });

        button减.onClick.AddListener(
            delegate
            {
                OnButton出价(button减.name);
            });
    }

    void OnButton出价(string tempName)
    {
        立减配送 = int.Parse(text立减配送.text);
        if (tempName == "加")
        {
            立减配送 += 1;
            饿么Manager.单例.预估下单率 += 2;
        }

        if (tempName == "减")
        {
            立减配送 -= 1;
            饿么Manager.单例.预估下单率 -= 2;
        }

        // Out-of-range steps reset the rate to its bound: 5 at count 0 and 15 at count 5.
        if (立减配送 < 0)
        {
            立减配送 = 0;
            饿么Manager.单例.预估下单率 = 5;
        }
        if (立减配送 > 5)
        {
            立减配送 = 5;
            饿么Manager.单例.预估下单率 = 15;
        }
        
        text立减配送.text = 立减配送 + "";
        饿么Manager.单例.text预估下单率.text = 饿么Manager.单例.预估下单率 + "";
    }
}
