/// <summary>
/// Holds one goods record as mutable data: name, 分类, 进价, 库存 and 建议售价, each kept in a private field
/// behind a plain get/set property with no checks.
/// </summary>
public class DataGoods
{
    private string goods;

    private string 分类m;

    private double 进价m;

    private int 库存m;

    private double 建议售价m;

    /// <summary>
    /// Leaves strings null and numbers zero until properties are set.
    /// </summary>
    public DataGoods()
    {
        
    }
    public DataGoods(string goods, double 进价, int 库存, double 建议售价, string 分类)
    {
        this.goods = goods;
        this.进价m = 进价;
        this.库存m = 库存;
        this.建议售价m = 建议售价;
        this.分类m = 分类;
    }
    public string Goods { get => goods; set => goods = value; }
    public string 分类 { get => 分类m; set => 分类m = value; }
    public double 进价 { get => 进价m; set => 进价m = value; }
    public int 库存 { get => 库存m; set => 库存m = value; }
    public double 建议售价 { get => 建议售价m; set => 建议售价m = value; }

}
