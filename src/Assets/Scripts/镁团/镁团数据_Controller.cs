/*
 * Coroutine that refreshes the platform statistics panel once per second from GameManager's
 * counters. After every 4320 one-second ticks it zeroes the period's visitor, order and money
 * totals, restarts its counter and deducts 30 from the funds text. It loops until whoever started
 * it stops it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 镁团数据_Controller : MonoBehaviour
{
    public Text text预估进店率;
    public Text text预估下单率;
    public Text text曝光人数;
    public Text text进店人数;
    public Text text进店率;
    public Text text下单人数;
    public Text text下单率;
    public Text text付款人数;
    public Text text总金额;
    public Text text总利润;
    public Text text总订单;
    public Text text有效订单;

    int 当前秒数;

    public IEnumerator 镁团数据更新()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            当前秒数++;
            if (当前秒数 >= 4320)
            {
                当前秒数 = 0;

                GameManager._Instance.曝光人数_总 = 0;
                GameManager._Instance.进店人数_总 = 0;
                GameManager._Instance.下单人数_总 = 0;
                GameManager._Instance.付款人数_总 = 0;
                GameManager._Instance.今日镁团订单总利润 = 0;
                GameManager._Instance.今日镁团订单总金额 = 0;
                GameManager._Instance.镁团总订单 = 0;
                GameManager._Instance.镁团有效订单 = 0;
                // Funds exist only as display text, so they are parsed, reduced by 30 and written
                // back.
                float temp= float.Parse(GameManager._Instance.text资金.text);
                GameManager._Instance.text资金.text = temp - 30+"";
            }
           
            // The estimated rates are truncated by the int cast, not rounded.
            text预估进店率.text = (int)GameManager._Instance.进店率_预估 + "%";
            text预估下单率.text = (int)GameManager._Instance.下单率_预估 + "%";
            text曝光人数.text = (int)GameManager._Instance.曝光人数_总 + "";
            text进店人数.text = GameManager._Instance.进店人数_总 + "";
            text下单人数.text = GameManager._Instance.下单人数_总 + "";
            text付款人数.text = GameManager._Instance.付款人数_总 + "";
            // Each rate is shown only once its divisor is at least 1. For example, 7 visits from
            // 20 exposures gives 35%. Until then the text keeps its previous value.
            if (GameManager._Instance.曝光人数_总 >= 1)
                text进店率.text = Mathf.Round(((float)GameManager._Instance.进店人数_总) / GameManager._Instance.曝光人数_总 * 100) + "%";
            if (GameManager._Instance.进店人数_总 >= 1)
                text下单率.text = Mathf.Round(((float)GameManager._Instance.下单人数_总) / GameManager._Instance.进店人数_总 * 100) + "%";
            text总金额.text = GameManager._Instance.今日镁团订单总金额+"";
            text总利润.text = GameManager._Instance.今日镁团订单总利润+"";
            text总订单.text = GameManager._Instance.镁团总订单+"";
            text有效订单.text = GameManager._Instance.镁团有效订单+"";
         
        }
    }
}
