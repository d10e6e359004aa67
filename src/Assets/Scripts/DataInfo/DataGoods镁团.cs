/*
 * Plain data holder for one goods entry. Each value sits in a private field behind a get/set
 * property that does no checking or calculation. The empty constructor leaves the numbers at zero
 * and the strings null. The second constructor fills all seven fields in parameter order, so 售价,
 * 进价 and 建议售价 are only what the caller passes.
 */
using UnityEngine;

public class DataGoods镁团
{
    private string goods;

    public string Goods
    {
        get { return goods; }
        set { goods = value; }
    }

    private int 销量m;

    public int 销量
    {
        get { return 销量m; }
        set { 销量m = value; }
    }

    private int 库存m;

    public int 库存
    {
        get { return 库存m; }
        set { 库存m = value; }
    }

    private double 售价m;

    public double 售价
    {
        get { return 售价m; }
        set { 售价m = value; }
    }

    private double 进价m;

    public double 进价
    {
        get { return 进价m; }
        set { 进价m = value; }
    }

    private double 建议售价m;

    public double 建议售价
    {
        get { return 建议售价m; }
        set { 建议售价m = value; }
    }


    private string 分类m;

    public string 分类
    {
        get { return 分类m; }
        set { 分类m = value; }
    }


    public DataGoods镁团()
    {
    }

    public DataGoods镁团(string goods, int 销量, int 库存, double 售价, double 进价, double 建议售价, string 分类)
    {
        this.goods = goods;
        this.销量m = 销量;
        this.库存m = 库存;
        this.售价m = 售价;
        this.进价m = 进价;
        this.建议售价m = 建议售价;
        this.分类m = 分类;
    }
}
