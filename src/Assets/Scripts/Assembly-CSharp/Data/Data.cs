/*
 * Plain serializable records that hold the game's saved and shared state. Each class keeps private
 * backing fields and exposes them through public get/set properties that do no checking. Each also
 * offers an empty constructor and one that fills every field in order. 商品界面Panel copies 商品, 进价 and
 * 售价 from a Data所有商品 unchanged into a new Data超市商品 when an item is stocked. DateManager writes
 * Data日期 to its save file and reads it back through LitJson, whose JsonMapper maps the public
 * properties rather than the private fields, so renaming a property changes the saved JSON keys.
 */
using System.Collections.Generic;
/// <summary>
/// Catalogue entry for one product; other code finds entries by exact string equality on 商品, and 分类
/// is compared with the category toggle's name to decide which rows show.
/// </summary>
[System.Serializable]
public class Data所有商品
{
    private string 商品m;
    /// <summary>
    /// 进价 and 售价 are kept as text; 超市Manager parses 进价 with double.Parse, so it must hold text that
    /// parses under the current culture.
    /// </summary>
    private string 进价m;
    private string 售价m;
    /// <summary>
    /// Set to true when the item is stocked, after which 商品界面Panel hides that item's 上架 button.
    /// </summary>
    private bool 是否上架m;
    private string 分类m;

    public Data所有商品()
    {

    }

    public Data所有商品(string 商品,string 进价,string 售价,bool 是否上架,string 分类)
    {
        this.商品m = 商品;
        this.进价m = 进价;
        this.售价m = 售价;
        this.是否上架m = 是否上架;
        this.分类m = 分类;
    }

    public string 商品
    {
        get{return this.商品m;}
        set{this.商品m = value;}
    }
    public string 进价
    {
        get{return this.进价m;}
        set{this.进价m = value;}
    }
    public string 售价
    {
        get{return this.售价m;}
        set{this.售价m = value;}
    }
    public bool 是否上架
    {
        get{return this.是否上架m;}
        set{this.是否上架m = value;}
    }
    public string 分类
    {
        get{return this.分类m;}
        set{this.分类m = value;}
    }
}
/// <summary>
/// The constructor stores the caller's list reference as is, so later changes to that list show
/// through List.
/// </summary>
[System.Serializable]
public class Data新订单
{
    private List<Data订单商品> list;
    /// <summary>
    /// 总收入, 总成本, 配送费 and 总利润 are stored independently; nothing here derives 总利润 from the others, so
    /// a caller changing one must update the rest itself.
    /// </summary>
    private double 总收入m;
    private double 总成本m;
    private int 配送费m;
    private double 总利润m;
    private double 竞价推广m;
    private int 商家券m;
    private int 立减配送m;
    private int 倒计时m;
    private bool 是否展示过m;

    public Data新订单()
    {
    }

    public Data新订单(List<Data订单商品> list, double 总收入, double 总成本, int 配送费, double 总利润, double 竞价推广, int 商家券, int 立减配送, int 倒计时, bool 是否展示过)
    {
        this.list = list;
        this.总收入m = 总收入;
        this.总成本m = 总成本;
        this.配送费m = 配送费;
        this.总利润m = 总利润;
        this.竞价推广m = 竞价推广;
        this.商家券m = 商家券;
        this.立减配送m = 立减配送;
        this.倒计时m = 倒计时;
        this.是否展示过m = 是否展示过;
    }

    public List<Data订单商品> List
    {
        get{return this.list;}
        set{this.list = value;}
    }
    public double 总收入
    {
        get{return this.总收入m;}
        set{this.总收入m = value;}
    }
    public double 总成本
    {
        get{return this.总成本m;}
        set{this.总成本m = value;}
    }
    public int 配送费
    {
        get{return this.配送费m;}
        set{this.配送费m = value;}
    }
    public double 总利润
    {
        get{return this.总利润m;}
        set{this.总利润m = value;}
    }
    public double 竞价推广
    {
        get{return this.竞价推广m;}
        set{this.竞价推广m = value;}
    }
    public int 商家券
    {
        get{return this.商家券m;}
        set{this.商家券m = value;}
    }
    public int 立减配送
    {
        get{return this.立减配送m;}
        set{this.立减配送m = value;}
    }
    public int 倒计时
    {
        get{return this.倒计时m;}
        set{this.倒计时m = value;}
    }
    public bool 是否展示过
    {
        get{return this.是否展示过m;}
        set{this.是否展示过m = value;}
    }
}
/// <summary>
/// Snapshot that DateManager saves: it keeps Hour in 0..23, Day in 1..30 and Mouth in 1..12 as the
/// clock advances, and Minute receives its float minute counter truncated to an int, 0..59.
/// </summary>
[System.Serializable]
public class Data日期
{
    int year;
    int mouth;
    int day;
    int hour;
    int minute;
    /// <summary>
    /// Balance as a double, taken from the on-screen funds text at save time.
    /// </summary>
    double 资金m;
    string 超市名字m;

    /// <summary>
    /// Needed by JsonMapper.ToObject&lt;Data日期&gt;, which creates an empty instance and then sets
    /// each property from the JSON.
    /// </summary>
    public Data日期()
    {
    }
    public Data日期(int year,int mouth,int day,int hour,int minute,double 资金,string 超市名字)
    {
        this.year = year;
        this.mouth = mouth;
        this.day = day;
        this.hour = hour;
        this.minute = minute;
        this.资金m = 资金;
        this.超市名字m = 超市名字;
    }

    public int Year
    {
        get { return year; }
        set { year = value; }
    }
    public int Mouth
    {
        get { return mouth; }
        set { mouth = value; }
    }
    public int Day
    {
        get { return day; }
        set { day = value; }
    }
    public int Hour
    {
        get { return hour; }
        set { hour = value; }
    }
    public int Minute
    {
        get { return minute; }
        set { minute = value; }
    }
    public double 资金
    {
        get{return this.资金m;}
        set{this.资金m = value;}
    }
    public string 超市名字
    {
        get{return this.超市名字m;}
        set{this.超市名字m = value;}
    }
}
[System.Serializable]
public class Data玩家
{
    private string 名字m;
    /// <summary>
    /// 总资金 is an int, unlike the double 资金 in Data日期.
    /// </summary>
    private int 总资金m;
    private bool 是否有过记录m;
    
    public Data玩家()
    {
    }

    public Data玩家(string 名字,int 总资金,bool 是否有过记录)
    {
        this.名字m = 名字;
        this.总资金m = 总资金;
        this.是否有过记录m = 是否有过记录;
    }

    public string 名字
    {
        get{return this.名字m;}
        set{this.名字m = value;}
    }
    public int 总资金
    {
        get{return this.总资金m;}
        set{this.总资金m = value;}
    }
    public bool 是否有过记录
    {
        get{return this.是否有过记录m;}
        set{this.是否有过记录m = value;}
    }
}
[System.Serializable]
public class Data订单商品
{
    private string 商品m;
    private int 数量m;
    
    public Data订单商品()
    {
    }

    public Data订单商品(string 商品,int 数量)
    {
        this.商品m = 商品;
        this.数量m = 数量;
    }

    public string 商品
    {
        get{return this.商品m;}
        set{this.商品m = value;}
    }
    public int 数量
    {
        get{return this.数量m;}
        set{this.数量m = value;}
    }
}
/// <summary>
/// One stocked product. DataManager's list超市商品 holds these in the same order as 超市Panel's
/// list超市商品Item, because 超市Manager reads and writes both with the same index.
/// </summary>
[System.Serializable]
public class Data超市商品
{
    private string 商品m;
    private string 进价m;
    private string 售价m;
    /// <summary>
    /// 库存 starts at 0 when an item is stocked and is written back after each sale.
    /// </summary>
    private int 库存m;
    /// <summary>
    /// 销量 and 利润 are zeroed by DateManager at every day rollover, so they hold the current day's
    /// running figures.
    /// </summary>
    private int 销量m;
    /// <summary>
    /// Running profit for the day, rounded to 2 places only where it is shown.
    /// </summary>
    private double 利润m;
    
    public Data超市商品()
    {
    }

    public Data超市商品(string 商品,string 进价,string 售价,int 库存,int 销量,double 利润)
    {
        this.商品m = 商品;
        this.进价m = 进价;
        this.售价m = 售价;
        this.库存m = 库存;
        this.销量m = 销量;
        this.利润m = 利润;
    }

    public string 商品
    {
        get{return this.商品m;}
        set{this.商品m = value;}
    }
    public string 进价
    {
        get{return this.进价m;}
        set{this.进价m = value;}
    }
    public string 售价
    {
        get{return this.售价m;}
        set{this.售价m = value;}
    }
    public int 库存
    {
        get{return this.库存m;}
        set{this.库存m = value;}
    }
    public int 销量
    {
        get{return this.销量m;}
        set{this.销量m = value;}
    }
    public double 利润
    {
        get{return this.利润m;}
        set{this.利润m = value;}
    }
}
[System.Serializable]
public class Data超市等级
{
    private int 超市m;
    private int 装修m;
    private int 规模m;
    private int 仓库m;
    private int 营销m;
    private int 补货m;
    
    public Data超市等级()
    {
    }

    public Data超市等级(int 超市,int 装修,int 规模,int 仓库,int 营销,int 补货)
    {
        this.超市m = 超市;
        this.装修m = 装修;
        this.规模m = 规模;
        this.仓库m = 仓库;
        this.营销m = 营销;
        this.补货m = 补货;
    }

    public int 超市
    {
        get{return this.超市m;}
        set{this.超市m = value;}
    }
    public int 装修
    {
        get{return this.装修m;}
        set{this.装修m = value;}
    }
    public int 规模
    {
        get{return this.规模m;}
        set{this.规模m = value;}
    }
    public int 仓库
    {
        get{return this.仓库m;}
        set{this.仓库m = value;}
    }
    public int 营销
    {
        get{return this.营销m;}
        set{this.营销m = value;}
    }
    public int 补货
    {
        get{return this.补货m;}
        set{this.补货m = value;}
    }
}
[System.Serializable]
public class Data镁团活动
{
    private double 平常价m;
    private double 午高峰m;
    private double 晚高峰m;
    private double 夜高峰m;
    private int 商家券m;
    private int 立减配送m;
    
    public Data镁团活动()
    {
    }

    public Data镁团活动(double 平常价,double 午高峰,double 晚高峰,double 夜高峰,int 商家券,int 立减配送)
    {
        this.平常价m = 平常价;
        this.午高峰m = 午高峰;
        this.晚高峰m = 晚高峰;
        this.夜高峰m = 夜高峰;
        this.商家券m = 商家券;
        this.立减配送m = 立减配送;
    }

    public double 平常价
    {
        get{return this.平常价m;}
        set{this.平常价m = value;}
    }
    public double 午高峰
    {
        get{return this.午高峰m;}
        set{this.午高峰m = value;}
    }
    public double 晚高峰
    {
        get{return this.晚高峰m;}
        set{this.晚高峰m = value;}
    }
    public double 夜高峰
    {
        get{return this.夜高峰m;}
        set{this.夜高峰m = value;}
    }
    public int 商家券
    {
        get{return this.商家券m;}
        set{this.商家券m = value;}
    }
    public int 立减配送
    {
        get{return this.立减配送m;}
        set{this.立减配送m = value;}
    }    
}
