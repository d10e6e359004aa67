/*
 * Each frame copies four running totals from 超市Manager.单例 into labels, rounding the two money
 * totals to two decimals.
 */
using UnityEngine;
using UnityEngine.UI;

public class 统计Panel : MonoBehaviour
{
    public Text text总客流;
    public Text text总销量;
    public Text text总流水;
    public Text text总利润;

    // Update is called once per frame
    void Update()
    {
        text总客流.text = 超市Manager.单例.总客流 + "";
        text总销量.text = 超市Manager.单例.总销量 + "";
        text总流水.text = System.Math.Round(超市Manager.单例.总流水, 2) + "";
        text总利润.text = System.Math.Round(超市Manager.单例.总利润_统计, 2) + "";
    }
}
