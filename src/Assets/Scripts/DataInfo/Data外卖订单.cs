/*
 * Plain data holder for one order. It holds its goods lines in list商品详情 and keeps the order's
 * amounts, distance, 配送费 and a success flag behind get/set properties without checks. The empty
 * constructor leaves zeros, false and nulls. The second constructor sets every field except 状态m,
 * which has no property.
 */
using System.Collections.Generic;
using UnityEngine;

public class Data外卖订单
{
    private string name;

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    private string 标签m;

    public string 标签
    {
        get { return 标签m; }
        set { 标签m = value; }
    }

    private double 距离m;

    public double 距离
    {
        get { return 距离m; }
        set { 距离m = value; }
    }

    /// <summary>
    /// The property hands out and stores the List reference itself, so changes made through one
    /// reference show up in this order.
    /// </summary>
    private List<Data外卖订单商品详情> list商品详情m;

    public List<Data外卖订单商品详情> list商品详情
    {
        get { return list商品详情m; }
        set { list商品详情m = value; }
    }

    private double 商品金额m;

    public double 商品金额
    {
        get { return 商品金额m; }
        set { 商品金额m = value; }
    }

    private double 商品成本m;

    public double 商品成本
    {
        get { return 商品成本m; }
        set { 商品成本m = value; }
    }

    private double 平台提成m;

    public double 平台提成
    {
        get { return 平台提成m; }
        set { 平台提成m = value; }
    }

    private double 本单利润m;

    public double 本单利润
    {
        get { return 本单利润m; }
        set { 本单利润m = value; }
    }

    private bool 订单是否创建成功m;

    public bool 订单是否创建成功
    {
        get { return 订单是否创建成功m; }
        set { 订单是否创建成功m = value; }
    }


    private int 配送费m;

    public int 配送费
    {
        get { return 配送费m; }
        set { 配送费m = value; }
    }

    private string 状态m;


    public Data外卖订单()
    {
    }

    /// <summary>
    /// The amounts are stored as they are given. This class does not derive 本单利润 from 商品金额, 商品成本
    /// and 平台提成.
    /// </summary>
    public Data外卖订单(string name, string 标签, double 距离, List<Data外卖订单商品详情> list, double 商品金额,
        double 商品成本, double 平台提成, double 本单利润, bool 订单是否创建成功, int 配送费)
    {
        this.name = name;
        this.标签m = 标签;
        this.距离m = 距离;
        this.list商品详情m = list;
        this.商品金额m = 商品金额;
        this.商品成本m = 商品成本;
        this.平台提成m = 平台提成;
        this.本单利润m = 本单利润;
        this.订单是否创建成功m = 订单是否创建成功;
        this.配送费m = 配送费;
    }
}
