/*
 * Builds the goods catalogue, its category lists and two name rosters, and exposes them through a
 * static singleton so other scripts can read them. Awake sets the instance and fills the category
 * lists. It then loads the catalogue from a JSON text file under persistentDataPath, or seeds it
 * from the hardcoded category writers when no file exists, and derives the tobacco and regular
 * goods lists from it. Awake also loads the 镁团 goods file and fills the name lists. Start hands
 * off to goodsPanel_Controller and starts two coroutines that overwrite both JSON files once a
 * second. Pressing W reseeds the catalogue but keeps existing entries whose name matches.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene component that owns every shared data list; all lists are public fields, so other scripts
/// reach them through _Instance rather than holding their own copies.
/// </summary>
public class DataManager : MonoBehaviour
{
    //首先这个一方面方便其他类获取我
    public static DataManager _Instance;
    
    
    #region 历史人物两百人

    /// <summary>
    /// Filled once in Awake by 历史名人(), in the order the names are added there.
    /// </summary>
    public List<string> list历史名人 = new List<string>();
    #endregion

    #region 百家姓
    /// <summary>
    /// Filled once in Awake by 百家姓() with 100 single-character entries.
    /// </summary>
    public List<string> list百家姓 = new List<string>();
    #endregion
    #region 保存镁团商品数据
    //这个链表用来记录镁团订单里的商品详细信息
    public List<DataGoods镁团> list镁团商品数据 = new List<DataGoods镁团>();
    public List<Data外卖订单> list镁团外卖新订单Data = new List<Data外卖订单>();
    #endregion
    #region 所有商品数据集合
    /// <summary>
    /// This list is the one the save coroutine serialises every second, so any change made to it
    /// elsewhere is written to 所有商品数据.txt within a second.
    /// </summary>
    public List<DataGoods> list所有商品数据 = new List<DataGoods>();    //所有商品Data列表，里面记录了所有货物的Data
    #endregion
    #region 超市商品数据
    /// <summary>
    /// Rebuilt from list所有商品数据 only in Awake, one Data所有商品 per catalogue entry and in the same
    /// order.
    /// </summary>
    public List<Data所有商品> list所有商品 = new List<Data所有商品>();    //超市可上架的所有商品
    /// <summary>
    /// Holds the entries whose big category resolves to 烟草; the same objects also sit in list所有商品.
    /// </summary>
    public List<Data所有商品> list烟草商品 = new List<Data所有商品>();
    /// <summary>
    /// Holds every other entry, so this list and list烟草商品 together split list所有商品 with no overlap.
    /// </summary>
    public List<Data所有商品> list常规商品 = new List<Data所有商品>();
    public List<Data超市商品> list超市商品 = new List<Data超市商品>();    //超市货架上的商品
    #endregion
    #region 所有商品分类信息
    /// <summary>
    /// Nineteen big-category names in display order, filled by InitGoods大分类.
    /// </summary>
    public List<string> listGoods大分类 = new List<string>();   //商品的大分类
    /// <summary>
    /// Awake relies on one rule here: element 0 of each inner list is its big-category name.
    /// Finding the inner list that holds a sub-category and taking [0] therefore yields the big
    /// category.
    /// </summary>
    public List<List<string>> listGoods小分类总 = new List<List<string>>();    //商品的小分类，每个商品大分类下面有子分类列表
    /// <summary>
    /// The three per-category lists below are added to listGoods小分类总 by reference, so they and the
    /// outer list share the same objects.
    /// </summary>
    public List<string> listGoods烟草小分类 = new List<string>();   //烟草下的__小分类 
    public List<string> listGoods水乳饮品小分类 = new List<string>();   //水乳饮品下的__小分类 
    public List<string> listGoods方便速食小分类 = new List<string>();   //方便速食下的__小分类 
    #endregion


    /// <summary>
    /// Start calls Init控件 on this with no null check, so it must be assigned before Start runs.
    /// </summary>
    public GoodsPanel_Controller goodsPanel_Controller;


    /// <summary>
    /// DataManager开始就初始化数据
    /// </summary>
    private void Awake()
    {
        //初始化单例
        if (_Instance == null)
        {
            _Instance = this;
        }
        else
        {
            //防止重复单例
            Destroy(gameObject);
        }

        #region 尝试初始化“所有商品信息”
        
        //加载商品分类信息
        InitGoods大分类();
        // Both category inits must finish before the loop below, which looks up each goods' 分类 in
        // listGoods小分类总.
        Init小分类();

        //读取本地存储的“所有商品”数据
        所有商品数据读取();

        //按“所有商品”数据生成超市用的商品列表
        for (int i = 0; i < list所有商品数据.Count; i++)
        {
            DataGoods goods = list所有商品数据[i];
            // Find returns the first inner list that contains the sub-category, and [0] is its
            // big-category name. For example, 分类 "一档" finds listGoods烟草小分类 and gives "烟草", while
            // "矿泉水" finds the drinks list and gives "水乳饮品". A 分类 found in no inner list makes Find
            // return null, and the indexing then throws.
            string 大分类 = listGoods小分类总.Find(list => list.Contains(goods.分类))[0];
            // Concatenating with a string turns each double into its text form, so 进价 4.5 is
            // passed as "4.5".
            Data所有商品 data = new Data所有商品(goods.Goods, goods.进价 + "", goods.建议售价 + "", false, 大分类);
            list所有商品.Add(data);
            // An exact string match on the big-category name decides which derived list receives
            // the entry.
            if (大分类 == "烟草") list烟草商品.Add(data);
            else list常规商品.Add(data);
        }

        #endregion

        #region 尝试初始化“镁团订单里未上架的商品”

        //加载保存的“镁团未上架商品”数据
        镁团商品数据读取();         
        
        #endregion

        #region 人生果实小游戏初始化数据

        // The name lists do not depend on the goods data, so their place at the end of Awake is
        // not tied to the steps above.
        历史名人();
        百家姓();

        #endregion
    }
    /// <summary>
    /// Unity runs Start after every Awake in the scene, so all lists above are already filled when
    /// the panel controller initialises.
    /// </summary>
    void Start()
    {
        //用控制器来RF每个控制器管理的Prefab

        goodsPanel_Controller.Init控件();
        // Both save coroutines loop without end and stop only when this object is destroyed or
        // deactivated.
        StartCoroutine(所有商品数据存储());
        StartCoroutine(镁团商品数据存储());
    }

    void Update()
    {
        // Polled every frame; a W press reseeds the catalogue from the hardcoded writers.
        if (Input.GetKeyDown(KeyCode.W))
        {
            // A shallow copy taken before Clear, so the old DataGoods objects survive the reseed.
            List<DataGoods> list旧商品数据 = new List<DataGoods>(list所有商品数据);
            list所有商品数据.Clear();
            // 导入数据 only appends, which is why the list is cleared just before it is called.
            导入数据();
            //已有的商品保留原来的数据（库存），只补上新商品
            for (int i = 0; i < list所有商品数据.Count; i++)
            {
                // Entries are matched by Goods name only, and a matched old object replaces the
                // fresh one at the same index, keeping all its field values. Fresh names keep the
                // writers' values, and old entries whose name the writers no longer produce are
                // dropped. For example, with 20 old entries and 22 fresh ones of which 20 match,
                // 20 slots get the old objects and 2 stay new.
                DataGoods 旧商品 = list旧商品数据.Find(goods => goods.Goods == list所有商品数据[i].Goods);
                if (旧商品 != null) list所有商品数据[i] = 旧商品;
            }
        }
    }

    /// <summary>
    /// 初始化缓存的“所有商品”数据
    /// </summary>
    private void 所有商品数据读取()
    {
        //这个是记录所有商品的文本路径地址
        string filePath = Application.persistentDataPath + "所有商品数据" + ".txt";
        // When the file exists, its contents replace the hardcoded seed entirely; the writers run
        // only when no file is found.
        if (File.Exists(filePath) == true)
        {
            //第一步，把他json文件写入到内存中
            string dataJson = File.ReadAllText(filePath);
            //第二步，把以前的json文件，重新构建一个jsonData数组
            JsonData dataString = JsonMapper.ToObject(dataJson);
            //第三步，把转化好的json字段，依次写入到list数据，以供主程序使用
            for (int i = 0; i < dataString.Count; i++)
            {
                //Unicode解码不能被js识别色字符
                var json = Regex.Unescape(dataString[i].ToJson());
                //这个是读取json文件并生成对象的方法
                var goods = JsonMapper.ToObject<DataGoods>(json);
                list所有商品数据.Add(goods);
            }
            Debug.Log("所有商品数据_读取成功");
        }
        else
        {
            // First-run path: seeds the catalogue from the writers, and the save coroutine started
            // in Start creates the file about a second later.
            导入数据();
            Debug.Log("导入数据成功");
        }
    }

    /// <summary>
    /// 初始化缓存的“镁团未上架”数据
    /// </summary>
    private void 镁团商品数据读取()
    {
        //这个是记录镁团商品的文本路径地址
        string filePath = Application.persistentDataPath + "镁团商品数据" + ".txt";
        // Unlike the catalogue loader, this one has no fallback. With no file, list镁团商品数据 stays
        // empty until other code adds to it.
        if (File.Exists(filePath) == true)
        {
            //第一步，把他json文件写入到内存中
            string dataJson = File.ReadAllText(filePath);
            //第二步，把以前的json文件，重新构建一个jsonData数组
            JsonData dataString = JsonMapper.ToObject(dataJson);
            //第三步，把转化好的json字段，依次写入到list数据，以供主程序使用
            for (int i = 0; i < dataString.Count; i++)
            {
                //Unicode解码不能被js识别色字符
                var json = Regex.Unescape(dataString[i].ToJson());
                //这个是读取json文件并生成对象的方法
                var goods = JsonMapper.ToObject<DataGoods镁团>(json);
                // Uses the same per-element unescape-and-map step as the catalogue loader, but
                // maps to DataGoods镁团.
                list镁团商品数据.Add(goods);
            }
            Debug.Log("镁团商品数据_读取成功");
        }
    }

    #region “所有商品”数据存储

    /// <summary>
    /// 存储“所有商品”数据
    /// </summary>
    /// <returns></returns>
    private IEnumerator 所有商品数据存储()
    {
        // The first save happens one second after Start and then one each second after that. Each
        // pass serialises the whole list, so the file is always a full snapshot.
        while (true)
        {
            //1秒存一次
            yield return new WaitForSeconds(1f);
            //第一步、把List转化为jsonData对象,且是可JS识别状态
            string dataString = Regex.Unescape(JsonMapper.ToJson(list所有商品数据));
            //第二步、创建一个文本文件当作存储字符串的增删查改的仓库
            StreamWriter sw = File.CreateText(Application.persistentDataPath + "所有商品数据" + ".txt");
            //第三步、用文本进行存储
            sw.Write(dataString);
            // File.CreateText truncates any existing file, so each pass replaces the file instead
            // of appending. Close flushes the text to disk.
            sw.Close();
            Debug.Log("所有商品_数据存储成功");
        }
    }

    /// <summary>
    /// 存储“镁团”数据
    /// </summary>
    /// <returns></returns>
    private IEnumerator 镁团商品数据存储()
    {
        // The same one-second full-overwrite cycle as the catalogue saver, applied to list镁团商品数据;
        // an empty list is written as an empty JSON array.
        while (true)
        {
            //1秒存一次
            yield return new WaitForSeconds(1f);
            //第一步、把List转化为jsonData对象,且是可JS识别状态
            string dataString = Regex.Unescape(JsonMapper.ToJson(list镁团商品数据));
            //第二步、创建一个文本文件当作存储字符串的增删查改的仓库
            StreamWriter sw = File.CreateText(Application.persistentDataPath + "镁团商品数据" + ".txt");
            //第三步、用文本进行存储
            sw.Write(dataString);
            sw.Close();
            Debug.Log("镁团商品_数据存储成功");
        }
    }

    #endregion

    /// <summary>
    /// 商品分类
    /// </summary>
    private void InitGoods大分类()
    {
        // The order of these adds is the order consumers see; only the first three names have a
        // matching inner list in listGoods小分类总.
        listGoods大分类.Add("烟草");
        listGoods大分类.Add("水乳饮品");
        listGoods大分类.Add("方便速食");
        listGoods大分类.Add("休闲零食");
        listGoods大分类.Add("粮油调味");
        listGoods大分类.Add("国产名酒");
        listGoods大分类.Add("冲调保健");
        listGoods大分类.Add("进口商品");
        listGoods大分类.Add("个护美妆");
        listGoods大分类.Add("纸品家清");
        listGoods大分类.Add("家居百货");
        listGoods大分类.Add("办公文体");
        listGoods大分类.Add("母婴玩具");
        listGoods大分类.Add("家纺服饰");
        listGoods大分类.Add("数码家电");
        listGoods大分类.Add("冷冻冷藏");
        listGoods大分类.Add("鲜食");
        listGoods大分类.Add("蔬菜");
        listGoods大分类.Add("水果");
    }
    /// <summary>
    /// 小分类
    /// </summary>
    private void Init小分类()
    {
        // Each sub-category list starts with its big-category name. Awake reads element [0] to map
        // a sub-category back to its big category, so this first entry must stay first.
        listGoods烟草小分类.Add("烟草");
        listGoods烟草小分类.Add("一档");
        listGoods烟草小分类.Add("二档");
        listGoods烟草小分类.Add("三档");
        listGoods烟草小分类.Add("四档");
        listGoods烟草小分类.Add("五档");
        listGoods烟草小分类.Add("六档");
        listGoods烟草小分类.Add("七档");

        // First entry is the big-category name, per the rule above.
        listGoods水乳饮品小分类.Add("水乳饮品");
        listGoods水乳饮品小分类.Add("矿泉水");
        listGoods水乳饮品小分类.Add("碳酸饮料");
        listGoods水乳饮品小分类.Add("苏打水");
        listGoods水乳饮品小分类.Add("汽泡水");
        listGoods水乳饮品小分类.Add("茶饮料");
        listGoods水乳饮品小分类.Add("常温奶");
        listGoods水乳饮品小分类.Add("常温酸奶");
        listGoods水乳饮品小分类.Add("功能饮料");
        listGoods水乳饮品小分类.Add("含乳饮料");
        listGoods水乳饮品小分类.Add("果蔬饮料");
        listGoods水乳饮品小分类.Add("即饮咖啡");

        // First entry is the big-category name, per the rule above.
        listGoods方便速食小分类.Add("方便速食");
        listGoods方便速食小分类.Add("方便面");
        listGoods方便速食小分类.Add("泡面搭挡");
        listGoods方便速食小分类.Add("粉丝米线");
        listGoods方便速食小分类.Add("方便粥饭");
        listGoods方便速食小分类.Add("罐头");
        listGoods方便速食小分类.Add("八宝粥");
        listGoods方便速食小分类.Add("自热系列");

        // The outer order is tobacco, drinks, instant food. Because Find returns the first match,
        // a sub-category name placed in two inner lists would resolve to the earlier one.
        listGoods小分类总.Add(listGoods烟草小分类);
        listGoods小分类总.Add(listGoods水乳饮品小分类);
        listGoods小分类总.Add(listGoods方便速食小分类);
    }

    #region 人生果实小游戏初始化数据

    /// <summary>
    /// Appends a fixed roster to list历史名人 without clearing it first; it is called once, from Awake.
    /// </summary>
    private void 历史名人()
    {
        list历史名人.Add("成吉思汗");
        list历史名人.Add("项羽");
        list历史名人.Add("霍去病");
        list历史名人.Add("卫青");
        list历史名人.Add("韩信");
        list历史名人.Add("白起");
        list历史名人.Add("李靖");
        list历史名人.Add("岳飞");
        list历史名人.Add("乐毅");
        list历史名人.Add("郭子仪");
        list历史名人.Add("");
        list历史名人.Add("刘备");
        list历史名人.Add("关羽");
        list历史名人.Add("张飞");
        list历史名人.Add("赵云");
        list历史名人.Add("诸葛亮");
        list历史名人.Add("庞统");
        list历史名人.Add("黄忠");
        list历史名人.Add("魏延");
        list历史名人.Add("马超");
        list历史名人.Add("马良");
        list历史名人.Add("周瑜");
        list历史名人.Add("孙权");
        list历史名人.Add("孙策");
        list历史名人.Add("陆孙");
        list历史名人.Add("鲁肃");
        list历史名人.Add("吕蒙");
        list历史名人.Add("甘宁");
        list历史名人.Add("陆孙绩");
        list历史名人.Add("孙尚香");
        list历史名人.Add("曹操");
        list历史名人.Add("曹植");
        list历史名人.Add("曹丕");
        list历史名人.Add("许褚");
        list历史名人.Add("典韦");
        list历史名人.Add("张辽");
        list历史名人.Add("庞德");
        list历史名人.Add("夏侯惇");
        list历史名人.Add("夏侯玄");
        list历史名人.Add("夏侯渊");
        list历史名人.Add("曹仁");
        list历史名人.Add("曹彰");
        list历史名人.Add("贾诩");
        list历史名人.Add("郭嘉");
        list历史名人.Add("吕布");
        list历史名人.Add("冯小怜");
        list历史名人.Add("苏妲己");
        list历史名人.Add("赵飞燕");
        list历史名人.Add("郑旦");
        list历史名人.Add("褒姒");
        list历史名人.Add("苏定方");
        list历史名人.Add("尉迟敬德");
        list历史名人.Add("秦琼");
        list历史名人.Add("屈突通");
        list历史名人.Add("甄宓");
        list历史名人.Add("周亚夫");
        list历史名人.Add("李白");
        list历史名人.Add("程咬金");
        list历史名人.Add("陶渊明");
        list历史名人.Add("屈原");
        list历史名人.Add("王维");
        list历史名人.Add("李商隐");
        list历史名人.Add("寇凖");
        list历史名人.Add("杨继业");
        list历史名人.Add("杨延定");
        list历史名人.Add("杨延平");
        list历史名人.Add("李煜");
        list历史名人.Add("杨延光");
        list历史名人.Add("杨延辉");
        list历史名人.Add("杨延德");
        list历史名人.Add("杨延昭");
        list历史名人.Add("杨延嗣");
        list历史名人.Add("杨延顺");
        list历史名人.Add("孔子");
        list历史名人.Add("秦始皇");
        list历史名人.Add("李世民");
        list历史名人.Add("刘彻");
        list历史名人.Add("康熙");
        list历史名人.Add("乾隆");
        list历史名人.Add("武则天");
        list历史名人.Add("王羲之");
        list历史名人.Add("商鞅");
        list历史名人.Add("华佗");
        list历史名人.Add("朱无璋");
        list历史名人.Add("管仲");
        list历史名人.Add("雷锋");
        list历史名人.Add("李鸿章");
        list历史名人.Add("墨子");
        list历史名人.Add("巨子");
        list历史名人.Add("鬼谷子");
        list历史名人.Add("老子");
        list历史名人.Add("孙武");
        list历史名人.Add("姜子牙");
        list历史名人.Add("哪吒");
        list历史名人.Add("雷阵子");
        list历史名人.Add("呆狗瞪目");
        list历史名人.Add("关羽");
        list历史名人.Add("张飞");
        list历史名人.Add("赵云");
        list历史名人.Add("马超");
        list历史名人.Add("黄忠");
        list历史名人.Add("张辽");
        list历史名人.Add("乐进");
        list历史名人.Add("于禁");
        list历史名人.Add("张郃");
        list历史名人.Add("徐晃");
        list历史名人.Add("司马相如");
        list历史名人.Add("扬雄");
        list历史名人.Add("班固");
        list历史名人.Add("张衡");
        list历史名人.Add("李白");
        list历史名人.Add("杜甫");
        list历史名人.Add("白居易");
        list历史名人.Add("元稹");
        list历史名人.Add("苏轼");
        list历史名人.Add("辛弃疾");
        list历史名人.Add("柳永");
        list历史名人.Add("李清照");
        list历史名人.Add("关汉卿");
        list历史名人.Add("马致远");
        list历史名人.Add("白朴");
        list历史名人.Add("郑光祖");
        list历史名人.Add("罗贯中");
        list历史名人.Add("就行了耐庵");
        list历史名人.Add("吴承恩");
        list历史名人.Add("曹雪芹");
        list历史名人.Add("王勃");
        list历史名人.Add("杨炯");
        list历史名人.Add("卢照龄");
        list历史名人.Add("欧阳洵");
        list历史名人.Add("褚遂良");
        list历史名人.Add("虞世南");
        list历史名人.Add("薛稷");
        list历史名人.Add("唐伯虎");
        list历史名人.Add("祝枝山");
        list历史名人.Add("文征明");
        list历史名人.Add("周文宾");
        list历史名人.Add("王勃");
        list历史名人.Add("杨炯");
        list历史名人.Add("卢照邻");
        list历史名人.Add("骆宾王");
        list历史名人.Add("伏羲");
        list历史名人.Add("神农");
        list历史名人.Add("皇帝");
        list历史名人.Add("阮籍");
        list历史名人.Add("嵇康");
        list历史名人.Add("山涛");
        list历史名人.Add("刘伶");
        list历史名人.Add("阮咸");
        list历史名人.Add("向秀");
        list历史名人.Add("王戒");
        list历史名人.Add("陈翔");
        list历史名人.Add("范滂");
        list历史名人.Add("孔昱");
        list历史名人.Add("范康");
        list历史名人.Add("檀敷");
        list历史名人.Add("张俭");
        list历史名人.Add("刘表");
        list历史名人.Add("岑咥");
        list历史名人.Add("司马懿");
        list历史名人.Add("司马朗");
        list历史名人.Add("司马孚");
        list历史名人.Add("司马旭");
        list历史名人.Add("司马恂");
        list历史名人.Add("司马进");
        list历史名人.Add("司马通");
        list历史名人.Add("司马敏");
        list历史名人.Add("林旭");
        list历史名人.Add("杨锐");
        list历史名人.Add("谭嗣同");
        list历史名人.Add("康广仁");
        list历史名人.Add("刘光第");
        list历史名人.Add("杨深秀");
        list历史名人.Add("王安石");
        list历史名人.Add("欧阳修");
        list历史名人.Add("苏东坡");
        list历史名人.Add("黄庭坚");
        list历史名人.Add("貂蝉");
        list历史名人.Add("西就行了");
        list历史名人.Add("王昭君");
        list历史名人.Add("杨贵妃");


    }
    /// <summary>
    /// Appends 100 surname characters to list百家姓 in this order; like the roster above, it does not
    /// clear first.
    /// </summary>
    private void 百家姓()
    {
        list百家姓.Add("王");
        list百家姓.Add("李");
        list百家姓.Add("张");
        list百家姓.Add("刘");
        list百家姓.Add("胡");
        list百家姓.Add("陈");
        list百家姓.Add("杨");
        list百家姓.Add("黄");
        list百家姓.Add("赵");
        list百家姓.Add("吴");
        list百家姓.Add("周");
        list百家姓.Add("徐");
        list百家姓.Add("孙");
        list百家姓.Add("马");
        list百家姓.Add("朱");
        list百家姓.Add("郭");
        list百家姓.Add("何");
        list百家姓.Add("林");
        list百家姓.Add("高");
        list百家姓.Add("罗");
        list百家姓.Add("郑");
        list百家姓.Add("梁");
        list百家姓.Add("谢");
        list百家姓.Add("宋");
        list百家姓.Add("唐");
        list百家姓.Add("许");
        list百家姓.Add("邓");
        list百家姓.Add("韩");
        list百家姓.Add("冯");
        list百家姓.Add("曹");
        list百家姓.Add("彭");
        list百家姓.Add("曾");
        list百家姓.Add("肖");
        list百家姓.Add("田");
        list百家姓.Add("董");
        list百家姓.Add("潘");
        list百家姓.Add("蔡");
        list百家姓.Add("蒋");
        list百家姓.Add("袁");
        list百家姓.Add("余");
        list百家姓.Add("于");
        list百家姓.Add("杜");
        list百家姓.Add("叶");
        list百家姓.Add("程");
        list百家姓.Add("魏");
        list百家姓.Add("苏");
        list百家姓.Add("吕");
        list百家姓.Add("丁");
        list百家姓.Add("任");
        list百家姓.Add("卢");
        list百家姓.Add("姚");
        list百家姓.Add("沈");
        list百家姓.Add("钟");
        list百家姓.Add("姜");
        list百家姓.Add("崔");
        list百家姓.Add("谭");
        list百家姓.Add("陆");
        list百家姓.Add("范");
        list百家姓.Add("汪");
        list百家姓.Add("廖");
        list百家姓.Add("石");
        list百家姓.Add("金");
        list百家姓.Add("韦");
        list百家姓.Add("贾");
        list百家姓.Add("夏");
        list百家姓.Add("付");
        list百家姓.Add("方");
        list百家姓.Add("邹");
        list百家姓.Add("熊");
        list百家姓.Add("白");
        list百家姓.Add("孟");
        list百家姓.Add("秦");
        list百家姓.Add("邱");
        list百家姓.Add("侯");
        list百家姓.Add("江");
        list百家姓.Add("尹");
        list百家姓.Add("薛");
        list百家姓.Add("闫");
        list百家姓.Add("段");
        list百家姓.Add("雷");
        list百家姓.Add("龙");
        list百家姓.Add("黎");
        list百家姓.Add("史");
        list百家姓.Add("陶");
        list百家姓.Add("贺");
        list百家姓.Add("毛");
        list百家姓.Add("郝");
        list百家姓.Add("顾");
        list百家姓.Add("龚");
        list百家姓.Add("邵");
        list百家姓.Add("万");
        list百家姓.Add("覃");
        list百家姓.Add("武");
        list百家姓.Add("钱");
        list百家姓.Add("戴");
        list百家姓.Add("严");
        list百家姓.Add("欧");
        list百家姓.Add("莫");
        list百家姓.Add("孔");
        list百家姓.Add("向");
    }
    #endregion
    
    #region 导入商品数据
    /// <summary>
    /// Seeds list所有商品数据 by calling each category writer in turn and only appends. Callers therefore
    /// either clear the list first (Update) or call it on an empty list (the first-run load).
    /// </summary>
    private void 导入数据()
    {
        // The writer call order fixes the list order, which the save file and the derived lists
        // built in Awake inherit.
        烟草一档Writer();
        烟草二档Writer();
        烟草三档Writer();
        矿泉水Writer();
        碳酸饮料Writer();
        苏打水Writer();
        汽泡水Writer();
        茶饮料Writer();
        常温奶Writer();
        常温酸奶Writer();
        功能饮料Writer();
        含乳饮料Writer();
        果蔬饮料Writer();
        即饮咖啡Writer();
        方便面Writer();
        泡面搭挡Writer();
    }
    /// <summary>
    /// Each writer builds DataGoods from a name, 进价, a 0, 建议售价 and a sub-category, then appends
    /// them in declaration order. Sub-category "一档" resolves to big category 烟草 in Awake, so these
    /// entries go to list烟草商品.
    /// </summary>
    private void 烟草一档Writer()
    {
        // Worked margin: this first entry has 进价 4.5 and 建议售价 5, a difference of 0.5; only the
        // first string argument is stored as the name.
        DataGoods 硬红 = new DataGoods("红旗渠新", 4.5, 0, 5, "一档");
        DataGoods 硬黄 = new DataGoods("哈德门黄", 4.8, 0, 5.5, "一档");
        DataGoods 硬红2 = new DataGoods("黄果树红", 4.8, 0, 5.5, "一档");
        DataGoods 硬红3 = new DataGoods("雄狮硬", 4.8, 0, 6, "一档");
        DataGoods 软白 = new DataGoods("黄山白", 6.2, 0, 7, "一档");
        DataGoods 软白2 = new DataGoods("七匹狼白", 6.7, 0, 7.5, "一档");
        DataGoods 红塔山白 = new DataGoods("红塔山白", 6.7, 0, 7.5, "一档");
        DataGoods 泰山硬 = new DataGoods("泰山硬", 7.1, 0, 8, "一档");
        DataGoods 红双喜硬 = new DataGoods("红双喜硬", 7.1, 0, 8, "一档");
        DataGoods 云烟紫 = new DataGoods("云烟紫", 8.8, 0, 10, "一档");
        DataGoods 红塔山硬 = new DataGoods("红塔山硬", 8.8, 0, 10, "一档");
        DataGoods 真龙红 = new DataGoods("真龙红", 8.8, 0, 10, "一档");
        DataGoods 中南海白 = new DataGoods("中南海白", 8.8, 0, 10, "一档");
        DataGoods 黄金叶黄 = new DataGoods("黄金叶黄", 8.8, 0, 10, "一档");
        DataGoods 白沙硬 = new DataGoods("白沙硬", 8.8, 0, 10, "一档");
        DataGoods 娇子软 = new DataGoods("娇子软", 8.8, 0, 10, "一档");
        DataGoods 滕王阁硬 = new DataGoods("滕王阁硬", 8.8, 0, 10, "一档");
        DataGoods 云烟软紫 = new DataGoods("云烟软紫", 9.1, 0, 11, "一档");
        DataGoods 长白山软 = new DataGoods("长白山软", 9.1, 0, 11, "一档");
        DataGoods 大红鹰软 = new DataGoods("大红鹰软", 9.4, 0, 11, "一档");
        DataGoods 泰山软红 = new DataGoods("泰山软红", 9.4, 0, 11, "一档");
        DataGoods 双喜软红 = new DataGoods("双喜软红", 9.7, 0, 11, "一档");
        //把数据存储到列表中
        list所有商品数据.Add(硬红);
        list所有商品数据.Add(硬黄);
        list所有商品数据.Add(硬红2);
        list所有商品数据.Add(硬红3);
        list所有商品数据.Add(软白);
        list所有商品数据.Add(软白2);
        list所有商品数据.Add(红塔山白);
        list所有商品数据.Add(泰山硬);
        list所有商品数据.Add(红双喜硬);
        list所有商品数据.Add(云烟紫);
        list所有商品数据.Add(红塔山硬);
        list所有商品数据.Add(真龙红);
        list所有商品数据.Add(中南海白);
        list所有商品数据.Add(黄金叶黄);
        list所有商品数据.Add(白沙硬);
        list所有商品数据.Add(娇子软);
        list所有商品数据.Add(滕王阁硬);
        list所有商品数据.Add(云烟软紫);
        list所有商品数据.Add(长白山软);
        list所有商品数据.Add(大红鹰软);
        list所有商品数据.Add(泰山软红);
        list所有商品数据.Add(双喜软红);
    }
    /// <summary>
    /// Fifteen entries tagged 二档, which also resolve to 烟草 through listGoods烟草小分类.
    /// </summary>
    private void 烟草二档Writer()
    {
        DataGoods 南京红 = new DataGoods("南京红", 10.3, 0, 12, "二档");
        DataGoods 贵烟硬 = new DataGoods("贵烟硬", 10.8, 0, 13, "二档");
        DataGoods 牡丹软 = new DataGoods("牡丹软", 11.5, 0, 13, "二档");
        DataGoods 泰山白 = new DataGoods("泰山白", 12.2, 0, 14, "二档");
        DataGoods 长白山细 = new DataGoods("长白山细", 12.2, 0, 15, "二档");
        DataGoods 黄山软 = new DataGoods("黄山软", 12.2, 0, 14, "二档");
        DataGoods 黄山硬 = new DataGoods("黄山硬", 12.2, 0, 14, "二档");
        DataGoods 白沙硬三 = new DataGoods("白沙硬三", 13, 0, 15, "二档");
        DataGoods 红河 = new DataGoods("红河", 13, 0, 15, "二档");
        DataGoods 七匹狼红 = new DataGoods("七匹狼红", 13.3, 0, 15, "二档");
        // The local identifier does not reach the data; the stored name is the string argument.
        DataGoods sun555 = new DataGoods("555", 13.8, 0, 16, "二档");
        DataGoods 中南海黑 = new DataGoods("中南海黑", 14.3, 0, 16, "二档");
        DataGoods 黄鹤楼硬 = new DataGoods("黄鹤楼硬", 14.3, 0, 16, "二档");
        DataGoods 万宝路软 = new DataGoods("万宝路软", 14.3, 0, 16, "二档");
        DataGoods 王冠 = new DataGoods("王冠", 15, 0, 17, "二档");

        //把数据存储到列表中
        list所有商品数据.Add(南京红);
        list所有商品数据.Add(贵烟硬);
        list所有商品数据.Add(牡丹软);
        list所有商品数据.Add(泰山白);
        list所有商品数据.Add(长白山细);
        list所有商品数据.Add(黄山软);
        list所有商品数据.Add(黄山硬);
        list所有商品数据.Add(白沙硬三);
        list所有商品数据.Add(红河);
        list所有商品数据.Add(七匹狼红);
        list所有商品数据.Add(sun555);
        list所有商品数据.Add(中南海黑);
        list所有商品数据.Add(黄鹤楼硬);
        list所有商品数据.Add(万宝路软);
        list所有商品数据.Add(王冠);
    }
    /// <summary>
    /// Eighteen entries tagged 三档. Local identifiers such as 硬红 repeat names used in 烟草一档Writer
    /// without conflict because each is local to its method.
    /// </summary>
    private void 烟草三档Writer()
    {
        DataGoods 硬红 = new DataGoods("双喜硬红", 15.5, 0, 17, "三档");
        DataGoods 兰州硬 = new DataGoods("兰州硬", 15.3, 0, 18, "三档");
        DataGoods 好猫 = new DataGoods("好猫", 15.8, 0, 18, "三档");
        DataGoods 长白山蓝 = new DataGoods("长白山蓝", 15.8, 0, 18, "三档");
        DataGoods 万宝路硬 = new DataGoods("万宝路硬", 15.8, 0, 18, "三档");
        DataGoods 大前门短 = new DataGoods("大前门短", 15.8, 0, 18, "三档");
        DataGoods 利群软蓝 = new DataGoods("利群软蓝", 15.9, 0, 18, "三档");
        DataGoods 茂大 = new DataGoods("茂大", 16, 0, 20, "三档");
        DataGoods 长城迷你 = new DataGoods("长城迷你", 16, 0, 20, "三档");
        DataGoods 黄鹤楼硬 = new DataGoods("黄鹤楼软", 16.4, 0, 19, "三档");
        DataGoods 天子金 = new DataGoods("天子金", 16.8, 0, 20, "三档");
        DataGoods 黄山细 = new DataGoods("黄山细", 17.5, 0, 20, "三档");
        DataGoods 创客细 = new DataGoods("创客细", 17.5, 0, 20, "三档");
        DataGoods 利群薄荷 = new DataGoods("利群薄荷", 18.6, 0, 21, "三档");
        DataGoods 苏烟红 = new DataGoods("苏烟红", 18.9, 0, 22, "三档");
        DataGoods 利群长嘴 = new DataGoods("利群长嘴", 19.1, 0, 22, "三档");
        DataGoods 利群软红 = new DataGoods("利群软红", 19.1, 0, 22, "三档");
        DataGoods 爱喜金 = new DataGoods("爱喜金", 19.8, 0, 23, "三档");
        //把数据存储到列表中
        list所有商品数据.Add(硬红);
        list所有商品数据.Add(兰州硬);
        list所有商品数据.Add(好猫);
        list所有商品数据.Add(长白山蓝);
        list所有商品数据.Add(万宝路硬);
        list所有商品数据.Add(大前门短);
        list所有商品数据.Add(利群软蓝);
        list所有商品数据.Add(茂大);
        list所有商品数据.Add(长城迷你);
        list所有商品数据.Add(黄鹤楼硬);
        list所有商品数据.Add(天子金);
        list所有商品数据.Add(黄山细);
        list所有商品数据.Add(创客细);
        list所有商品数据.Add(利群薄荷);
        list所有商品数据.Add(苏烟红);
        list所有商品数据.Add(利群长嘴);
        list所有商品数据.Add(利群软红);
        list所有商品数据.Add(爱喜金);
    }
    /// <summary>
    /// Nine entries; sub-category 矿泉水 maps through listGoods水乳饮品小分类 to big category 水乳饮品, so they
    /// land in list常规商品.
    /// </summary>
    private void 矿泉水Writer()
    {
        DataGoods 康师傅矿泉水 = new DataGoods("康师傅矿泉水", 0.7, 0, 1.5, "矿泉水");
        DataGoods 娃哈哈矿泉水 = new DataGoods("娃哈哈矿泉水", 0.9, 0, 1.5, "矿泉水");
        DataGoods 怡宝矿泉水 = new DataGoods("怡宝矿泉水", 1, 0, 2, "矿泉水");
        DataGoods 农夫山泉矿泉水 = new DataGoods("农夫山泉矿泉水", 1, 0, 2, "矿泉水");
        DataGoods 冰露矿泉水 = new DataGoods("冰露矿泉水", 1, 0, 2, "矿泉水");
        DataGoods 倍特矿泉水 = new DataGoods("倍特矿泉水", 1.5, 0, 3, "矿泉水");
        DataGoods 百岁山矿泉水 = new DataGoods("百岁山矿泉水", 1.8, 0, 3, "矿泉水");
        DataGoods 天地精华矿泉水 = new DataGoods("天地精华矿泉水", 1.8, 0, 3, "矿泉水");
        DataGoods 依云矿泉水 = new DataGoods("依云矿泉水", 3, 0, 5, "矿泉水");
        //把数据存储到列表中
        list所有商品数据.Add(康师傅矿泉水);
        list所有商品数据.Add(娃哈哈矿泉水);
        list所有商品数据.Add(怡宝矿泉水);
        list所有商品数据.Add(农夫山泉矿泉水);
        list所有商品数据.Add(冰露矿泉水);
        list所有商品数据.Add(倍特矿泉水);
        list所有商品数据.Add(百岁山矿泉水);
        list所有商品数据.Add(天地精华矿泉水);
        list所有商品数据.Add(依云矿泉水);
    }
    /// <summary>
    /// Nine entries, all with 建议售价 3 and 进价 between 1.8 and 2.2.
    /// </summary>
    private void 碳酸饮料Writer()
    {
        DataGoods 可乐瓶装 = new DataGoods("可乐瓶装", 2.2, 0, 3, "碳酸饮料");
        DataGoods 可乐摩登罐 = new DataGoods("可乐摩登罐", 1.9, 0, 3, "碳酸饮料");
        DataGoods 可乐矮胖罐 = new DataGoods("可乐矮胖罐", 1.8, 0, 3, "碳酸饮料");
        DataGoods 雪碧瓶装 = new DataGoods("雪碧瓶装", 2.2, 0, 3, "碳酸饮料");
        DataGoods 雪碧摩登罐 = new DataGoods("雪碧摩登罐", 1.9, 0, 3, "碳酸饮料");
        DataGoods 雪碧矮胖罐 = new DataGoods("雪碧矮胖罐", 1.8, 0, 3, "碳酸饮料");
        DataGoods 百事瓶装 = new DataGoods("百事瓶装", 2.2, 0, 3, "碳酸饮料");
        DataGoods 百事摩登罐 = new DataGoods("百事摩登罐", 1.9, 0, 3, "碳酸饮料");
        DataGoods 百事矮胖罐 = new DataGoods("百事矮胖罐", 1.8, 0, 3, "碳酸饮料");
        //把数据存储到列表中
        list所有商品数据.Add(可乐瓶装);
        list所有商品数据.Add(可乐摩登罐);
        list所有商品数据.Add(可乐矮胖罐);
        list所有商品数据.Add(雪碧瓶装);
        list所有商品数据.Add(雪碧摩登罐);
        list所有商品数据.Add(雪碧矮胖罐);
        list所有商品数据.Add(百事瓶装);
        list所有商品数据.Add(百事摩登罐);
        list所有商品数据.Add(百事矮胖罐);
    }
    /// <summary>
    /// Seven entries tagged 苏打水, with 进价 from 1.6 to 3 and 建议售价 from 3 to 5.
    /// </summary>
    private void 苏打水Writer()
    {
        DataGoods 依能苏打水 = new DataGoods("依能苏打水", 1.6, 0, 3, "苏打水");
        DataGoods 优珍白苏打水 = new DataGoods("优珍白苏打水", 1.7, 0, 3, "苏打水");
        DataGoods 恒大苏打水 = new DataGoods("恒大苏打水", 1.7, 0, 3, "苏打水");
        DataGoods 天地精华苏打水 = new DataGoods("天地精华苏打水", 2, 0, 3.5, "苏打水");
        DataGoods 农夫山泉苏打水 = new DataGoods("农夫山泉苏打水", 2.7, 0, 4, "苏打水");
        DataGoods 倍特天然苏打水 = new DataGoods("倍特天然苏打水", 2.8, 0, 4, "苏打水");
        DataGoods 泰象苏打水 = new DataGoods("泰象苏打水", 3, 0, 5, "苏打水");
        //把数据存储到列表中
        list所有商品数据.Add(依能苏打水);
        list所有商品数据.Add(优珍白苏打水);
        list所有商品数据.Add(恒大苏打水);
        list所有商品数据.Add(天地精华苏打水);
        list所有商品数据.Add(农夫山泉苏打水);
        list所有商品数据.Add(倍特天然苏打水);
        list所有商品数据.Add(泰象苏打水);
    }
    /// <summary>
    /// Six entries tagged 汽泡水, resolving to 水乳饮品 like the other drink writers.
    /// </summary>
    private void 汽泡水Writer()
    {
        DataGoods 元气森林白桃味 = new DataGoods("元气森林白桃味", 3.7, 0, 5, "汽泡水");
        DataGoods 元气森林卡曼味 = new DataGoods("元气森林卡曼味", 0.9, 0, 1.5, "汽泡水");
        DataGoods 元气森林酸梅味 = new DataGoods("元气森林酸梅味", 1, 0, 2, "汽泡水");
        DataGoods 元气森林青瓜味 = new DataGoods("元气森林青瓜味", 1, 0, 2, "汽泡水");
        DataGoods 元气森林葡萄味 = new DataGoods("元气森林葡萄味", 1, 0, 2, "汽泡水");
        DataGoods 元气森林乳酸味 = new DataGoods("元气森林乳酸味", 1.5, 0, 3, "汽泡水");
        //把数据存储到列表中
        list所有商品数据.Add(元气森林白桃味);
        list所有商品数据.Add(元气森林卡曼味);
        list所有商品数据.Add(元气森林酸梅味);
        list所有商品数据.Add(元气森林青瓜味);
        list所有商品数据.Add(元气森林葡萄味);
        list所有商品数据.Add(元气森林乳酸味);
    }
    /// <summary>
    /// Eight entries, each with 进价 2 and 建议售价 3, a margin of 1.
    /// </summary>
    private void 茶饮料Writer()
    {
        DataGoods 康师傅绿茶 = new DataGoods("康师傅绿茶", 2, 0, 3, "茶饮料");
        DataGoods 康师傅冰红茶 = new DataGoods("康师傅冰红茶", 2, 0, 3, "茶饮料");
        DataGoods 康师傅乌龙茶 = new DataGoods("康师傅乌龙茶", 2, 0, 3, "茶饮料");
        DataGoods 康师傅茉莉清茶 = new DataGoods("康师傅茉莉清茶", 2, 0, 3, "茶饮料");
        DataGoods 康师傅茉莉蜜茶 = new DataGoods("康师傅茉莉蜜茶", 2, 0, 3, "茶饮料");
        DataGoods 康师傅茉莉柚茶 = new DataGoods("康师傅茉莉柚茶", 2, 0, 3, "茶饮料");
        DataGoods 康师傅劲凉绿茶 = new DataGoods("康师傅劲凉绿茶", 2, 0, 3, "茶饮料");
        DataGoods 康师傅劲凉红茶 = new DataGoods("康师傅劲凉红茶", 2, 0, 3, "茶饮料");
        //把数据存储到列表中
        list所有商品数据.Add(康师傅绿茶);
        list所有商品数据.Add(康师傅冰红茶);
        list所有商品数据.Add(康师傅乌龙茶);
        list所有商品数据.Add(康师傅茉莉清茶);
        list所有商品数据.Add(康师傅茉莉蜜茶);
        list所有商品数据.Add(康师傅茉莉柚茶);
        list所有商品数据.Add(康师傅劲凉绿茶);
        list所有商品数据.Add(康师傅劲凉红茶);
    }
    /// <summary>
    /// Five entries tagged 常温奶, with 建议售价 from 3.5 to 6.
    /// </summary>
    private void 常温奶Writer()
    {
        DataGoods 伊利纯牛奶 = new DataGoods("伊利纯牛奶", 2.8, 0, 3.5, "常温奶");
        DataGoods 蒙牛纯牛奶 = new DataGoods("蒙牛纯牛奶", 2.8, 0, 3.5, "常温奶");
        DataGoods 伊利金典纯牛奶 = new DataGoods("伊利金典纯牛奶", 3.8, 0, 5, "常温奶");
        DataGoods 蒙牛特轮苏 = new DataGoods("蒙牛特轮苏", 4, 0, 5, "常温奶");
        DataGoods 伊利有机纯牛奶 = new DataGoods("伊利有机纯牛奶", 5, 0, 6, "常温奶");
        //把数据存储到列表中
        list所有商品数据.Add(伊利纯牛奶);
        list所有商品数据.Add(蒙牛纯牛奶);
        list所有商品数据.Add(伊利金典纯牛奶);
        list所有商品数据.Add(蒙牛特轮苏);
        list所有商品数据.Add(伊利有机纯牛奶);
    }
    /// <summary>
    /// Six entries tagged 常温酸奶, with 进价 from 3.5 to 4.
    /// </summary>
    private void 常温酸奶Writer()
    {
        DataGoods 蒙牛纯甄酸牛奶 = new DataGoods("蒙牛纯甄酸牛奶", 3.5, 0, 4.5, "常温酸奶");
        DataGoods 光明莫斯利酸奶 = new DataGoods("光明莫斯利酸奶", 3.6, 0, 4.5, "常温酸奶");
        DataGoods 伊利安慕希原味 = new DataGoods("伊利安慕希原味", 3.7, 0, 5, "常温酸奶");
        DataGoods 认养一头牛酸奶 = new DataGoods("认养一头牛酸奶", 3.8, 0, 4.5, "常温酸奶");
        DataGoods 伊利安慕希草莓 = new DataGoods("伊利安慕希草莓", 4, 0, 5, "常温酸奶");
        DataGoods 伊利安慕希蓝莓 = new DataGoods("伊利安慕希蓝莓", 4, 0, 5, "常温酸奶");
        //把数据存储到列表中
        list所有商品数据.Add(蒙牛纯甄酸牛奶);
        list所有商品数据.Add(光明莫斯利酸奶);
        list所有商品数据.Add(伊利安慕希原味);
        list所有商品数据.Add(认养一头牛酸奶);
        list所有商品数据.Add(伊利安慕希草莓);
        list所有商品数据.Add(伊利安慕希蓝莓);
    }
    /// <summary>
    /// Ten entries tagged 功能饮料; seven of them share 进价 3.4 and 建议售价 5.
    /// </summary>
    private void 功能饮料Writer()
    {
        DataGoods 东鹏特饮 = new DataGoods("东鹏特饮", 3.7, 0, 5, "功能饮料");
        DataGoods 中沃体质能量 = new DataGoods("中沃体质能量", 3.6, 0, 5, "功能饮料");
        DataGoods 脉动原味 = new DataGoods("脉动原味", 3.4, 0, 5, "功能饮料");
        DataGoods 脉动青柠味 = new DataGoods("脉动青柠味", 3.4, 0, 5, "功能饮料");
        DataGoods 脉动柑橘味 = new DataGoods("脉动柑橘味", 3.4, 0, 5, "功能饮料");
        DataGoods 脉动柠檬味 = new DataGoods("脉动柠檬味", 3.4, 0, 5, "功能饮料");
        DataGoods 脉动芒果味 = new DataGoods("脉动芒果味", 3.4, 0, 5, "功能饮料");
        DataGoods 脉动白桃味 = new DataGoods("脉动白桃味", 3.4, 0, 5, "功能饮料");
        DataGoods 脉动蜜桃味 = new DataGoods("脉动蜜桃味", 3.4, 0, 5, "功能饮料");
        DataGoods 红牛 = new DataGoods("红牛", 4.8, 0, 6, "功能饮料");
        //把数据存储到列表中
        list所有商品数据.Add(东鹏特饮);
        list所有商品数据.Add(中沃体质能量);
        list所有商品数据.Add(脉动原味);
        list所有商品数据.Add(脉动青柠味);
        list所有商品数据.Add(脉动柑橘味);
        list所有商品数据.Add(脉动柠檬味);
        list所有商品数据.Add(脉动芒果味);
        list所有商品数据.Add(脉动白桃味);
        list所有商品数据.Add(脉动蜜桃味);
        list所有商品数据.Add(红牛);
    }
    /// <summary>
    /// Twelve entries tagged 含乳饮料, the largest drink group.
    /// </summary>
    private void 含乳饮料Writer()
    {
        DataGoods 娃哈哈AD钙奶 = new DataGoods("娃哈哈AD钙奶", 1.4, 0, 2, "含乳饮料");
        DataGoods 伊利优酸乳原味 = new DataGoods("伊利优酸乳原味", 1.4, 0, 2, "含乳饮料");
        DataGoods 伊利优酸乳草莓 = new DataGoods("伊利优酸乳草莓", 1.4, 0, 2, "含乳饮料");
        DataGoods 康师傅炼乳奶茶 = new DataGoods("康师傅炼乳奶茶", 2.7, 0, 4, "含乳饮料");
        DataGoods 康师傅香浓奶茶 = new DataGoods("康师傅香浓奶茶", 2.7, 0, 4, "含乳饮料");
        DataGoods 营养快线原味 = new DataGoods("营养快线原味", 3.2, 0, 4, "含乳饮料");
        DataGoods 营养快线椰子味 = new DataGoods("营养快线椰子味", 3.2, 0, 4, "含乳饮料");
        DataGoods 营养快线枸杞味 = new DataGoods("营养快线枸杞味", 3.2, 0, 4, "含乳饮料");
        DataGoods 营养快线草莓味 = new DataGoods("营养快线草莓味", 3.2, 0, 4, "含乳饮料");
        DataGoods 营养快线香蕉味 = new DataGoods("营养快线香蕉味", 3.2, 0, 4, "含乳饮料");
        DataGoods 营养快线菠萝味 = new DataGoods("营养快线菠萝味", 3.2, 0, 4, "含乳饮料");
        DataGoods 营养快线香草味 = new DataGoods("营养快线香草味", 3.2, 0, 4, "含乳饮料");
        //把数据存储到列表中
        list所有商品数据.Add(娃哈哈AD钙奶);
        list所有商品数据.Add(伊利优酸乳原味);
        list所有商品数据.Add(伊利优酸乳草莓);
        list所有商品数据.Add(康师傅炼乳奶茶);
        list所有商品数据.Add(康师傅香浓奶茶);
        list所有商品数据.Add(营养快线原味);
        list所有商品数据.Add(营养快线椰子味);
        list所有商品数据.Add(营养快线枸杞味);
        list所有商品数据.Add(营养快线草莓味);
        list所有商品数据.Add(营养快线香蕉味);
        list所有商品数据.Add(营养快线菠萝味);
        list所有商品数据.Add(营养快线香草味);
    }
    /// <summary>
    /// Seven entries tagged 果蔬饮料, with 建议售价 from 1.5 to 5.
    /// </summary>
    private void 果蔬饮料Writer()
    {
        DataGoods 银鹭冬瓜汁 = new DataGoods("银鹭冬瓜汁", 0.7, 0, 1.5, "果蔬饮料");
        DataGoods 康师傅冰糖雪梨 = new DataGoods("康师傅冰糖雪梨", 2, 0, 3, "果蔬饮料");
        DataGoods 康师傅鲜果橙 = new DataGoods("康师傅鲜果橙", 2, 0, 3, "果蔬饮料");
        DataGoods 康师傅芒果小酪 = new DataGoods("康师傅芒果小酪", 2.4, 0, 3.5, "果蔬饮料");
        DataGoods 康师傅酸梅汤 = new DataGoods("康师傅酸梅汤", 2.4, 0, 3.5, "果蔬饮料");
        DataGoods 美汁源果粒橙 = new DataGoods("美汁源果粒橙", 2.6, 0, 4, "果蔬饮料");
        DataGoods 椰树牌椰汁 = new DataGoods("椰树牌椰汁", 3.5, 0, 5, "果蔬饮料");
        //把数据存储到列表中
        list所有商品数据.Add(银鹭冬瓜汁);
        list所有商品数据.Add(康师傅冰糖雪梨);
        list所有商品数据.Add(康师傅鲜果橙);
        list所有商品数据.Add(康师傅芒果小酪);
        list所有商品数据.Add(康师傅酸梅汤);
        list所有商品数据.Add(美汁源果粒橙);
        list所有商品数据.Add(椰树牌椰汁);
    }
    /// <summary>
    /// Four entries tagged 即饮咖啡, the smallest group that 导入数据 adds.
    /// </summary>
    private void 即饮咖啡Writer()
    {
        DataGoods 雀巢丝滑拿铁 = new DataGoods("雀巢丝滑拿铁", 4, 0, 6, "即饮咖啡");
        DataGoods 星巴克黑咖啡 = new DataGoods("星巴克黑咖啡", 4, 0, 6, "即饮咖啡");
        DataGoods 三得利利趣拿铁 = new DataGoods("三得利利趣拿铁", 4, 0, 6, "即饮咖啡");
        DataGoods 康师傅贝纳颂 = new DataGoods("康师傅贝纳颂", 5, 0, 7, "即饮咖啡");
        //把数据存储到列表中
        list所有商品数据.Add(雀巢丝滑拿铁);
        list所有商品数据.Add(星巴克黑咖啡);
        list所有商品数据.Add(三得利利趣拿铁);
        list所有商品数据.Add(康师傅贝纳颂);
    }
    /// <summary>
    /// Fifteen entries; sub-category 方便面 resolves through listGoods方便速食小分类 to big category 方便速食.
    /// </summary>
    private void 方便面Writer()
    {
        DataGoods 康师傅红烧牛肉 = new DataGoods("康师傅红烧牛肉", 3.2, 0, 4, "方便面");
        DataGoods 康师傅鲜虾桶面 = new DataGoods("康师傅鲜虾桶面", 3.2, 0, 4, "方便面");
        DataGoods 康师傅老坛酸菜 = new DataGoods("康师傅老坛酸菜", 3.2, 0, 4, "方便面");
        DataGoods 康师傅香辣牛肉 = new DataGoods("康师傅香辣牛肉", 3.2, 0, 4, "方便面");
        DataGoods 康师傅泡椒牛肉 = new DataGoods("康师傅泡椒牛肉", 3.2, 0, 4, "方便面");
        DataGoods 康师傅酸辣牛肉 = new DataGoods("康师傅酸辣牛肉", 3.2, 0, 4, "方便面");
        DataGoods 康师傅藤椒牛肉 = new DataGoods("康师傅藤椒牛肉", 3.2, 0, 4, "方便面");
        DataGoods 康师傅金汤肥牛 = new DataGoods("康师傅金汤肥牛", 4.2, 0, 5, "方便面");
        DataGoods 康师傅铁板牛排 = new DataGoods("康师傅铁板牛排", 4.2, 0, 5, "方便面");
        DataGoods 统一番茄牛肉面 = new DataGoods("统一番茄牛肉面", 3.2, 0, 4, "方便面");
        DataGoods 统一香辣牛肉面 = new DataGoods("统一香辣牛肉面", 3.2, 0, 4, "方便面");
        DataGoods 统一老坛酸菜面 = new DataGoods("统一老坛酸菜面", 3.2, 0, 4, "方便面");
        DataGoods 统一红烧牛肉面 = new DataGoods("统一红烧牛肉面", 3.2, 0, 4, "方便面");
        DataGoods 统一卤香牛肉肉 = new DataGoods("统一卤香牛肉肉", 3.2, 0, 4, "方便面");
        DataGoods 统一藤椒牛肉肉 = new DataGoods("统一藤椒牛肉肉", 3.2, 0, 4, "方便面");
        //把数据存储到列表中
        list所有商品数据.Add(康师傅红烧牛肉);
        list所有商品数据.Add(康师傅鲜虾桶面);
        list所有商品数据.Add(康师傅老坛酸菜);
        list所有商品数据.Add(康师傅香辣牛肉);
        list所有商品数据.Add(康师傅泡椒牛肉);
        list所有商品数据.Add(康师傅酸辣牛肉);
        list所有商品数据.Add(康师傅藤椒牛肉);
        list所有商品数据.Add(康师傅金汤肥牛);
        list所有商品数据.Add(康师傅铁板牛排);
        list所有商品数据.Add(统一番茄牛肉面);
        list所有商品数据.Add(统一香辣牛肉面);
        list所有商品数据.Add(统一老坛酸菜面);
        list所有商品数据.Add(统一红烧牛肉面);
        list所有商品数据.Add(统一卤香牛肉肉);
        list所有商品数据.Add(统一藤椒牛肉肉);
    }
    /// <summary>
    /// Nine entries. This is the last writer 导入数据 calls, so these entries end the seeded list.
    /// </summary>
    private void 泡面搭挡Writer()
    {
        DataGoods 双汇王中王27g = new DataGoods("双汇王中王27g", 0.8, 0, 1.5, "泡面搭挡");
        DataGoods 金锣鸡肉肠60g = new DataGoods("金锣鸡肉肠60g", 0.8, 0, 1.5, "泡面搭挡");
        DataGoods 力诚泡面伙伴 = new DataGoods("力诚泡面伙伴", 0.9, 0, 1.5, "泡面搭挡");
        DataGoods 双汇泡面搭挡 = new DataGoods("双汇泡面搭挡", 0.9, 0, 1.5, "泡面搭挡");
        DataGoods 杨生记卤蛋 = new DataGoods("杨生记卤蛋", 1, 0, 1.5, "泡面搭挡");
        DataGoods 虹一五香蛋 = new DataGoods("虹一五香蛋", 1, 0, 1.5, "泡面搭挡");
        DataGoods 贤哥盐局蛋 = new DataGoods("贤哥盐局蛋", 1, 0, 1.5, "泡面搭挡");
        DataGoods 乡巴佬卤蛋 = new DataGoods("乡巴佬卤蛋", 1, 0, 1.5, "泡面搭挡");
        DataGoods 金锣肉粒多肠 = new DataGoods("金锣肉粒多肠", 2, 0, 3, "泡面搭挡");
        //把数据存储到列表中
        list所有商品数据.Add(双汇王中王27g);
        list所有商品数据.Add(金锣鸡肉肠60g);
        list所有商品数据.Add(力诚泡面伙伴);
        list所有商品数据.Add(双汇泡面搭挡);
        list所有商品数据.Add(杨生记卤蛋);
        list所有商品数据.Add(虹一五香蛋);
        list所有商品数据.Add(贤哥盐局蛋);
        list所有商品数据.Add(乡巴佬卤蛋);
        list所有商品数据.Add(金锣肉粒多肠);
    }
    #endregion
}
