/*
 * Plain data holder for one goods line of an order: goods name, 售价, 数量, 进价 and a flag. Each value
 * sits behind a get/set property with no checks. The empty constructor leaves zeros, false and a
 * null name, and the second constructor sets all five fields in order.
 */
using UnityEngine;

public class Data外卖订单商品详情
{
    private string goods;

    public string Goods
    {
        get { return goods; }
        set { goods = value; }
    }

    private double 售价m;

    public double 售价
    {
        get { return 售价m; }
        set { 售价m = value; }
    }

    private int 数量m;

    public int 数量
    {
        get { return 数量m; }
        set { 数量m = value; }
    }

    private double 进价m;

    public double 进价
    {
        get { return 进价m; }
        set { 进价m = value; }
    }

    private bool 是否捡货成功m;

    public bool 是否捡货成功
    {
        get { return 是否捡货成功m; }
        set { 是否捡货成功m = value; }
    }


    public Data外卖订单商品详情()
    {
    }

    public Data外卖订单商品详情(string goods, double 售价, int 数量, double 进价, bool 是否捡货成功)
    {
        this.goods = goods;
        this.售价m = 售价;
        this.数量m = 数量;
        this.进价m = 进价;
        this.是否捡货成功m = 是否捡货成功;
    }
}
