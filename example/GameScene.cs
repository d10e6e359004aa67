// 游戏场景：代替 Unity 的场景文件，建出脚本要的物体、组件和连线（字段、面板开关），
// 文字初值能被脚本解析，预制体不在场景里，图片和声音是空白占位。这里没有游戏逻辑。
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene as a tree of GameObjects and stores its parts in the game scripts' public
/// fields, so that at Awake the scripts already hold their texts, buttons, toggles, panels and
/// templates. Manager objects are created first at the top level, then a Canvas. Its 控制Panel holds
/// tab toggles that share one ToggleGroup. Panel hangs each tab's page under its toggle and shows
/// the page only while that toggle is on, and Popup makes hidden windows with their own close
/// button. Several Text objects are one instance assigned to many scripts, so a change made by any
/// of them is seen by all. Templates are built last through Player.Prefab. Program passes Build to
/// Player.Load, which holds back every Awake until Build returns.
/// </summary>
public static class GameScene
{
    /// <summary>
    /// Twenty-six theme names. Their index order decides which setting.* button and image each
    /// theme's objects land in below, and which themes start locked (index 5 and up).
    /// </summary>
    static readonly string[] 主题 = { "经典蓝", "护眼灰", "清新绿", "可爱橙", "调皮粉",
        "立体冷艳紫", "立体可爱橙", "立体护眼灰", "立体清新绿", "立体热情红", "立体经典蓝", "立体通用黄",
        "白框冷艳紫", "白框可爱橙", "白框护眼灰", "白框清新绿", "白框热情红", "白框经典蓝", "白框通用黄",
        "同框冷艳紫", "同框可爱橙", "同框护眼灰", "同框清新绿", "同框热情红", "同框经典蓝", "同框通用黄" };
    /// <summary>
    /// The four bid periods. Rows makes one row per entry in this order, so row [0] is 平常价 and row
    /// [3] is 夜高峰 wherever Rows is used.
    /// </summary>
    static readonly string[] 高峰 = { "平常价", "午高峰", "晚高峰", "夜高峰" };

    public static void Build()
    {
        // Each manager gets its own top-level object. Because Player.Load runs Build with loading
        // set, none of these components wakes until every field assigned below is in place.
        var dataManager = Obj("DataManager").AddComponent<DataManager>();
        var audio = Obj("AudioManager").AddComponent<AudioManager>();
        var game = Obj("GameManager").AddComponent<GameManager>();
        var time = Obj("TimeManager").AddComponent<TimeManager>();
        var 超市 = Obj("超市Manager").AddComponent<超市Manager>();
        var 饿么 = Obj("饿么Manager").AddComponent<饿么Manager>();
        var 广告 = Obj("广告Manager").AddComponent<广告Manager>();
        var setting = Obj("SettingManager").AddComponent<SettingManager>();

        // The assignment inside the argument also stores the same clip in clip背景音乐, so the field
        // and the source's clip are one object.
        audio.audioGame背景音乐 = Audio(audio, "背景音乐", audio.clip背景音乐 = new AudioClip("背景音乐"));
        audio.audio按键音 = Audio(audio, "按键音", new AudioClip("按键音"));
        // This source starts with no clip, so if it plays, show prints it with an empty clip name.
        audio.audio镁团外卖 = Audio(audio, "镁团外卖", null);
        audio.audio升级音乐 = Audio(audio, "升级音乐", new AudioClip("升级音乐"));
        // This clip is only stored in a field and is not put on any AudioSource here.
        audio.clip镁团经典_新订单 = new AudioClip("镁团经典_新订单");

        var canvas = Obj("Canvas");
        // The Canvas Image has no sprite, so show never prints it.
        setting.list主界面.Add(canvas.AddComponent<Image>());
        // One money Text that GameManager, 超市Manager, 升级Panel, the restock controller and
        // 饿么Manager all point to. Its start value "1000" is a plain number, so it parses.
        Text 资金 = Txt("资金", canvas, "1000");
        game.text资金 = 资金;
        game.input超市名 = Obj("超市名", canvas).AddComponent<InputField>();
        game.input超市名.text = "我的超市";
        var 时间 = Obj("时间", canvas);
        // The chained assignment puts the same Year, Mouth and Day Text objects in both
        // GameManager and TimeManager.
        game.textYear = time.textYear = Txt("Year", 时间, "2021");
        game.textMouth = time.textMouth = Txt("Mouth", 时间, "01");
        game.textDay = time.textDay = Txt("Day", 时间, "01");
        time.textHour = Txt("Hour", 时间, "00");
        time.textMinute = Txt("Minute", 时间, "00");
        // This single peak-period Text is also handed to both bid panels further down, so all four
        // scripts read and write the same label.
        Text text高峰 = game.text高峰 = time.text高峰 = Txt("高峰", 时间, "正常");

        var 控制 = Obj("控制Panel", canvas);
        控制.AddComponent<控制Panel_Controller>();
        var tabs = 控制.AddComponent<ToggleGroup>();
        // Pause and Begin get no group, so they switch on and off on their own and never turn the
        // tabs off.
        Tgl("Pause", 控制, null, false);
        Tgl("Begin", 控制, null, false);

        // 超市
        var supermarket = Panel(Tgl("Supermarket", 控制, tabs, true), "SupermarketPanel");
        // The supermarket page is the only tab created on. Its page and everything under it,
        // including the upgrade and goods pages, is active from the start.
        var 超市Panel = Obj("超市Panel", supermarket).AddComponent<超市Panel>();
        超市.panel超市 = 超市Panel;
        // The shelf ScrollRect holds a Layout child, and that child's transform is what 超市Panel
        // gets as its list container.
        超市Panel.scrollRect = Obj("货架", 超市Panel.gameObject).AddComponent<ScrollRect>();
        超市Panel.layout超市 = Obj("Layout", 超市Panel.scrollRect.gameObject).transform;
        超市Panel.button回到顶部 = Btn("回到顶部", 超市Panel.gameObject);
        超市Panel.button销量降序 = Btn("销量降序", 超市Panel.gameObject);
        超市Panel.button销量升序 = Btn("销量升序", 超市Panel.gameObject);
        超市Panel.button利润降序 = Btn("利润降序", 超市Panel.gameObject);
        超市Panel.button利润升序 = Btn("利润升序", 超市Panel.gameObject);
        超市Panel.button统计 = Btn("统计", 超市Panel.gameObject);
        // 统计Panel starts hidden, opens from the 统计 button and closes from its own 关闭 child.
        超市Panel.panel统计 = Popup("统计Panel", 超市Panel.gameObject, 超市Panel.button统计);
        var 统计 = 超市Panel.panel统计.AddComponent<统计Panel>();
        统计.text总客流 = Txt("总客流", 统计.gameObject, "0");
        统计.text总销量 = Txt("总销量", 统计.gameObject, "0");
        统计.text总流水 = Txt("总流水", 统计.gameObject, "0");
        统计.text总利润 = Txt("总利润", 统计.gameObject, "0");

        var 升级 = Obj("升级Panel", supermarket).AddComponent<升级Panel>();
        升级.text资金 = 超市.text资金 = 资金;
        升级.panel超市 = 超市Panel;
        var 等级 = new Dictionary<string, Text>();
        var 按钮 = new Dictionary<string, Button>();
        var 问号 = new Dictionary<string, Button>();
        // Each name becomes a row object with 等级, 升级 and 问号 children, giving paths such as
        // Canvas/控制Panel/Supermarket/SupermarketPanel/升级Panel/仓库/升级. The dictionaries keep the
        // objects by row name so the tuple assignments can give the same ones to 升级Panel and
        // 超市Manager.
        foreach (string name in new[] { "超市", "装修", "规模", "仓库", "营销", "补货" })
        {
            var row = Obj(name, 升级.gameObject);
            等级[name] = Txt("等级", row, "1");
            按钮[name] = Btn("升级", row);
            问号[name] = Btn("问号", row);
        }
        (升级.text超市, 升级.text装修, 升级.text规模, 升级.text仓库, 升级.text营销, 升级.text补货) = (等级["超市"], 等级["装修"], 等级["规模"], 等级["仓库"], 等级["营销"], 等级["补货"]);
        (升级.button超市, 升级.button装修, 升级.button规模, 升级.button仓库, 升级.button营销, 升级.button补货) = (按钮["超市"], 按钮["装修"], 按钮["规模"], 按钮["仓库"], 按钮["营销"], 按钮["补货"]);
        (升级.button超市_问号, 升级.button装修_问号, 升级.button规模_问号, 升级.button仓库_问号, 升级.button营销_问号, 升级.button补货_问号) = (问号["超市"], 问号["装修"], 问号["规模"], 问号["仓库"], 问号["营销"], 问号["补货"]);
        (超市.text等级, 超市.text装修, 超市.text规模, 超市.text仓库, 超市.text补货) = (等级["超市"], 等级["装修"], 等级["规模"], 等级["仓库"], 等级["补货"]);
        // The 规模 level Text is also shared by 超市Panel, 饿么Manager and, below, 商品界面Panel, besides
        // the two upgrade scripts.
        超市Panel.text规模 = 饿么.text规模 = 等级["规模"];
        // With no opening button, only code can show this window. Its 关闭 button still hides it.
        升级.panel升级 = Popup("升级确认Panel", 升级.gameObject, null);
        升级.text升级所需资金 = Txt("所需资金", 升级.panel升级, "0");
        升级.button现金解锁 = Btn("现金解锁", 升级.panel升级);
        // A Text child inside the button, so show prints the caption under the button's path.
        Txt("Text", 升级.button现金解锁.gameObject, "现金解锁");
        升级.panel问号 = Popup("问号Panel", 升级.gameObject, null);
        setting.list问号.Add(升级.panel问号.AddComponent<Image>());
        升级.text内容 = Txt("内容", 升级.panel问号, "");

        var 商品界面 = Obj("商品界面Panel", supermarket).AddComponent<商品界面Panel>();
        商品界面.panel超市 = 超市Panel;
        商品界面.text规模 = 等级["规模"];
        商品界面.layout商品分类 = Obj("分类", 商品界面.gameObject).transform;
        // Each layout container carries its own ToggleGroup, kept in group分类 and group商品.
        商品界面.group分类 = 商品界面.layout商品分类.gameObject.AddComponent<ToggleGroup>();
        商品界面.layout商品 = Obj("商品", 商品界面.gameObject).transform;
        商品界面.group商品 = 商品界面.layout商品.gameObject.AddComponent<ToggleGroup>();

        // 进货
        var goodsPanel = Panel(Tgl("Goods", 控制, tabs, false), "GoodsPanel").AddComponent<GoodsPanel_Controller>();
        // The same GoodsPanel_Controller is stored in both DataManager and SettingManager.
        dataManager.goodsPanel_Controller = setting.goodsPanel_Controller = goodsPanel;
        goodsPanel.goods大分类Layout = Obj("大分类", goodsPanel.gameObject).transform;
        // These two groups are added to the category containers but are not stored in any field.
        goodsPanel.goods大分类Layout.gameObject.AddComponent<ToggleGroup>();
        goodsPanel.goods小分类Layout = Obj("小分类", goodsPanel.gameObject).transform;
        goodsPanel.goods小分类Layout.gameObject.AddComponent<ToggleGroup>();
        goodsPanel.goodsScroll = Obj("商品", goodsPanel.gameObject).AddComponent<ScrollRect>();
        goodsPanel.goodsLayout = Obj("Layout", goodsPanel.goodsScroll.gameObject).transform;
        // Created inactive, so Player.Load skips Awake for the Goods进货_Controller added to it
        // until the panel is shown.
        goodsPanel.goods进货Panel = Obj("Goods进货", goodsPanel.gameObject, false);
        setting.listGoods进货.Add(goodsPanel.goods进货Panel.AddComponent<Image>());
        var 进货 = goodsPanel.goods进货Panel.AddComponent<Goods进货_Controller>();
        进货.text资金 = 资金;
        进货.controller = goodsPanel;
        var background = Obj("Background", 进货.gameObject);
        // The five texts are neither stored nor filled. With empty text, show lists none of them
        // until something writes to them.
        foreach (string name in new[] { "Goods", "进价", "数量", "需资金", "总库存" }) Txt(name, background, "");
        foreach (string name in new[] { "减1", "减10", "加1", "加10", "确认", "取消" }) Btn(name, background);

        // 镁团
        var 镁团Panel = Panel(Tgl("镁团", 控制, tabs, false), "镁团Panel");
        setting.list镁团.Add(镁团Panel.AddComponent<Image>());
        var 镁团Tabs = 镁团Panel.AddComponent<ToggleGroup>();
        // The goods controller sits on the 商品 tab toggle itself. Its page is then made under that
        // same toggle through GetComponent<Toggle>.
        var 镁团Goods = Tgl("商品", 镁团Panel, 镁团Tabs, true).gameObject.AddComponent<镁团GoodsController>();
        setting.goodsController镁团 = 镁团Goods;
        var 商品Panel = Panel(镁团Goods.GetComponent<Toggle>(), "商品Panel");
        // All four sort toggles start off. Setting isOn to false when it is already false returns
        // at once, so none of them fires an event here.
        var 排序 = Obj("排序", 商品Panel).AddComponent<ToggleGroup>();
        镁团Goods.toggle销量降序 = Tgl("销量降序", 排序.gameObject, 排序, false);
        镁团Goods.toggle销量升序 = Tgl("销量升序", 排序.gameObject, 排序, false);
        镁团Goods.toggle库存降序 = Tgl("库存降序", 排序.gameObject, 排序, false);
        镁团Goods.toggle库存升序 = Tgl("库存升序", 排序.gameObject, 排序, false);
        镁团Goods.scrollRect = Obj("列表", 商品Panel).AddComponent<ScrollRect>();
        镁团Goods.goodsLayout = Obj("Layout", 镁团Goods.scrollRect.gameObject).transform;
        // The item-choice panel starts inactive, along with its controller and Layout.
        镁团Goods.镁团商品选择Panel = Obj("镁团商品选择Panel", 商品Panel, false);
        var 选择 = 镁团Goods.镁团商品选择Panel.AddComponent<镁团Goods选择_Controller>();
        选择.镁团goodsController = 镁团Goods;
        选择.goods选择Layout = Obj("Layout", 选择.gameObject).transform;

        var 数据Panel = Panel(Tgl("数据", 镁团Panel, 镁团Tabs, false), "数据Panel");
        setting.list镁团数据背景.Add(数据Panel.AddComponent<Image>());
        // Both GameManager and the scene hold this one 镁团数据_Controller.
        var 数据 = game.镁团数据_controller = 数据Panel.AddComponent<镁团数据_Controller>();
        (数据.text预估进店率, 数据.text预估下单率, 数据.text曝光人数, 数据.text进店人数, 数据.text进店率, 数据.text下单人数) =
            (Txt("预估进店率", 数据Panel, "0%"), Txt("预估下单率", 数据Panel, "0%"), Txt("曝光人数", 数据Panel, "0"), Txt("进店人数", 数据Panel, "0"), Txt("进店率", 数据Panel, "0%"), Txt("下单人数", 数据Panel, "0"));
        (数据.text下单率, 数据.text付款人数, 数据.text总金额, 数据.text总利润, 数据.text总订单, 数据.text有效订单) =
            (Txt("下单率", 数据Panel, "0%"), Txt("付款人数", 数据Panel, "0"), Txt("总金额", 数据Panel, "0"), Txt("总利润", 数据Panel, "0"), Txt("总订单", 数据Panel, "0"), Txt("有效订单", 数据Panel, "0"));

        var 营销Panel = Panel(Tgl("营销", 镁团Panel, 镁团Tabs, false), "营销Panel");
        setting.list镁团营销背景.Add(营销Panel.AddComponent<Image>());
        var 满减 = 营销Panel.AddComponent<镁团满减活动_Controller>();
        var 满 = Obj("满多少", 营销Panel);
        // GameManager and 满减 share the Text for the threshold ("30") and, below, the discount
        // ("5").
        game.text满多少 = 满减.text满多少 = Txt("值", 满, "30");
        (满减.button满_加, 满减.button满_减) = (Btn("加", 满), Btn("减", 满));
        var 减 = Obj("减多少", 营销Panel);
        game.text减多少 = 满减.text减多少 = Txt("值", 减, "5");
        (满减.button减_加, 满减.button减_减) = (Btn("加", 减), Btn("减", 减));
        // The minimum order and base delivery fee are Text objects given only to GameManager, with
        // no buttons beside them.
        game.text起送价 = Txt("起送价", 营销Panel, "20");
        game.text基础配送费 = Txt("基础配送费", 营销Panel, "3");

        var 推广Panel = Panel(Tgl("推广", 镁团Panel, 镁团Tabs, false), "推广Panel");
        setting.list镁团推广背景.Add(推广Panel.AddComponent<Image>());
        var 推广 = game.镁团竞价推广_controller = 推广Panel.AddComponent<镁团竞价推广_Controller>();
        推广.text高峰 = text高峰;
        // GameManager and 推广 share the trade-area bid Text, which starts at "0.8".
        game.text竞价_商圈 = 推广.text商圈出价 = Txt("商圈出价", 推广Panel, "0.8");
        // Row i of the result belongs to 高峰[i]. The next lines hand each row's value Text to both
        // 推广 and GameManager, and its 加 and 减 buttons to 推广.
        var 出价 = Rows(推广Panel);
        (game.text竞价_平常价, game.text竞价_午高峰, game.text竞价_晚高峰, game.text竞价_夜高峰) = (推广.text平常价, 推广.text午高峰, 推广.text晚高峰, 推广.text夜高峰) = (出价[0].值, 出价[1].值, 出价[2].值, 出价[3].值);
        (推广.button平常价加, 推广.button平常价减, 推广.button午高峰加, 推广.button午高峰减) = (出价[0].加, 出价[0].减, 出价[1].加, 出价[1].减);
        (推广.button晚高峰加, 推广.button晚高峰减, 推广.button夜高峰加, 推广.button夜高峰减) = (出价[2].加, 出价[2].减, 出价[3].加, 出价[3].减);

        // 锇了么
        var 锇了么Panel = Panel(Tgl("锇了么", 控制, tabs, false), "锇了么Panel");
        // The 锇了么 manager shows money through the shared 资金 Text.
        饿么.text总资金 = 资金;
        (饿么.text预估曝光率, 饿么.text预估进店率, 饿么.text预估下单率, 饿么.text曝光人数, 饿么.text进店率) =
            (Txt("预估曝光率", 锇了么Panel, "1"), Txt("预估进店率", 锇了么Panel, "10"), Txt("预估下单率", 锇了么Panel, "5"), Txt("曝光人数", 锇了么Panel, "0"), Txt("进店率", 锇了么Panel, "0"));
        (饿么.text进店人数, 饿么.text下单率, 饿么.text下单人数, 饿么.text镁团利润) =
            (Txt("进店人数", 锇了么Panel, "0"), Txt("下单率", 锇了么Panel, "0"), Txt("下单人数", 锇了么Panel, "0"), Txt("利润", 锇了么Panel, "0"));
        // This bid panel has the same row layout as the 镁团 one, but its trade-area bid starts at
        // "0" and none of its texts go to GameManager.
        var 竞价 = 饿么.panel竞价推广 = Obj("竞价推广", 锇了么Panel).AddComponent<竞价推广Panel_饿么>();
        竞价.text高峰 = text高峰;
        竞价.text商圈出价 = Txt("商圈出价", 竞价.gameObject, "0");
        var 饿么出价 = Rows(竞价.gameObject);
        (竞价.text平常价, 竞价.text午高峰, 竞价.text晚高峰, 竞价.text夜高峰) = (饿么出价[0].值, 饿么出价[1].值, 饿么出价[2].值, 饿么出价[3].值);
        (竞价.button平常价加, 竞价.button平常价减, 竞价.button午高峰加, 竞价.button午高峰减) = (饿么出价[0].加, 饿么出价[0].减, 饿么出价[1].加, 饿么出价[1].减);
        (竞价.button晚高峰加, 竞价.button晚高峰减, 竞价.button夜高峰加, 竞价.button夜高峰减) = (饿么出价[2].加, 饿么出价[2].减, 饿么出价[3].加, 饿么出价[3].减);
        var 商家券 = Obj("商家券", 锇了么Panel).AddComponent<商家券Panel_饿么>();
        // 饿么Manager and 商家券Panel_饿么 share the coupon value Text. The same is done for 立减配送 below.
        饿么.text商家券 = 商家券.text商家券 = Txt("值", 商家券.gameObject, "0");
        (商家券.button加, 商家券.button减) = (Btn("加", 商家券.gameObject), Btn("减", 商家券.gameObject));
        var 立减 = Obj("立减配送", 锇了么Panel).AddComponent<立减配送Panel_饿么>();
        饿么.text立减配送 = 立减.text立减配送 = Txt("值", 立减.gameObject, "0");
        (立减.button加, 立减.button减) = (Btn("加", 立减.gameObject), Btn("减", 立减.gameObject));
        // An empty container whose transform 饿么Manager gets for new orders.
        饿么.transform新订单 = Obj("订单", 锇了么Panel).transform;

        // The Shopping tab gets no page. Turning it on still turns the other tab off and hides
        // that tab's page.
        Tgl("Shopping", 控制, tabs, false);

        // 设置
        var settingPanel = Panel(Tgl("Setting", 控制, tabs, false), "SettingPanel");
        setting.list设置.Add(settingPanel.AddComponent<Image>());
        // The three sliders keep value 0 until something sets them.
        audio.slider背景音乐 = Obj("背景音乐", settingPanel).AddComponent<Slider>();
        audio.slider按键音 = Obj("按键音", settingPanel).AddComponent<Slider>();
        audio.slider镁团音乐 = Obj("镁团音乐", settingPanel).AddComponent<Slider>();
        var 主题Panel = Obj("主题", settingPanel);
        var 图标 = Obj("图标", settingPanel);
        var buttons = new List<Button>();
        var icons = new List<Image>();
        // For each theme i: one button under 主题 goes into buttons[i], one Image under 图标 goes into
        // icons[i] with a sprite named "图标"+name, and square and oblong sprites are appended to
        // setting's two lists. That keeps index i the same theme in every list.
        for (int i = 0; i < 主题.Length; i++)
        {
            buttons.Add(Btn(主题[i], 主题Panel));
            // From index 5 on, the button kept in buttons is disabled, and a second button with
            // the same name is made for 广告Manager. For i = 5 the first 立体冷艳紫 (path …/主题/立体冷艳紫#1)
            // is the disabled one stored in setting, and #2 is the unlock button. 主题 ends with 5 +
            // 21 × 2 = 47 children.
            if (i >= 5)
            {
                buttons[i].interactable = false;
                广告.list界面风格解锁.Add(Btn(主题[i], 主题Panel));
            }
            // Only the first theme's icon starts active.
            icons.Add(Obj(主题[i], 图标, i == 0).AddComponent<Image>());
            icons[i].sprite = new Sprite("图标" + 主题[i]);
            setting.listSprite正方形.Add(new Sprite("正方形" + 主题[i]));
            setting.listSprite长方形.Add(new Sprite("长方形" + 主题[i]));
        }
        (setting.经典蓝, setting.护眼灰, setting.清新绿, setting.可爱红, setting.调皮粉, setting.立体冷艳紫, setting.立体可爱橙, setting.立体护眼灰, setting.立体清新绿, setting.立体热情红, setting.立体经典蓝, setting.立体通用黄, setting.白框冷艳紫) =
            (buttons[0], buttons[1], buttons[2], buttons[3], buttons[4], buttons[5], buttons[6], buttons[7], buttons[8], buttons[9], buttons[10], buttons[11], buttons[12]);
        (setting.白框可爱橙, setting.白框护眼灰, setting.白框清新绿, setting.白框热情红, setting.白框经典蓝, setting.白框通用黄, setting.同框冷艳紫, setting.同框可爱橙, setting.同框护眼灰, setting.同框清新绿, setting.同框热情红, setting.同框经典蓝, setting.同框通用黄) =
            (buttons[13], buttons[14], buttons[15], buttons[16], buttons[17], buttons[18], buttons[19], buttons[20], buttons[21], buttons[22], buttons[23], buttons[24], buttons[25]);
        (setting.image经典蓝, setting.image护眼灰, setting.image清新绿, setting.image可爱橙, setting.image调皮粉, setting.image立体冷艳紫, setting.image立体可爱橙, setting.image立体护眼灰, setting.image立体清新绿, setting.image立体热情红, setting.image立体经典蓝, setting.image立体通用黄, setting.image白框冷艳紫) =
            (icons[0], icons[1], icons[2], icons[3], icons[4], icons[5], icons[6], icons[7], icons[8], icons[9], icons[10], icons[11], icons[12]);
        (setting.image白框可爱橙, setting.image白框护眼灰, setting.image白框清新绿, setting.image白框热情红, setting.image白框经典蓝, setting.image白框通用黄, setting.image同框冷艳紫, setting.image同框可爱橙, setting.image同框护眼灰, setting.image同框清新绿, setting.image同框热情红, setting.image同框经典蓝, setting.image同框通用黄) =
            (icons[13], icons[14], icons[15], icons[16], icons[17], icons[18], icons[19], icons[20], icons[21], icons[22], icons[23], icons[24], icons[25]);

        // 镁团订单：新订单弹窗、配送、保底订单
        var 订单 = game.镁团订单_controller = 广告.镁团订单Controller = Obj("镁团订单", canvas).AddComponent<镁团订单_Controller>();
        // GameManager, 广告Manager and the Image list all refer to this one order object.
        setting.list镁团订单自动栏背景.Add(订单.gameObject.AddComponent<Image>());
        // The new-order popup starts hidden. SettingManager also keeps it as 镁团锇了么新订单背景.
        订单.panel新订单 = setting.镁团锇了么新订单背景 = Obj("新订单", 订单.gameObject, false);
        订单.panel新订单.AddComponent<Image>();
        (订单.textName, 订单.text标签, 订单.text距离) = (Txt("Name", 订单.panel新订单, ""), Txt("标签", 订单.panel新订单, ""), Txt("距离", 订单.panel新订单, ""));
        订单.layout商品 = Obj("商品", 订单.panel新订单).transform;
        (订单.text商品金额, 订单.text配送费, 订单.text本单利润) = (Txt("商品金额", 订单.panel新订单, ""), Txt("配送费", 订单.panel新订单, ""), Txt("本单利润", 订单.panel新订单, ""));
        订单.button接单 = Btn("接单", 订单.panel新订单);
        // The delivery countdown Text belongs to GameManager but sits under the order object.
        game.text配送倒计时 = Txt("配送倒计时", 订单.gameObject, "0");
        订单.text订单状态 = Txt("订单状态", 订单.gameObject, "");
        广告.button保底订单 = Btn("保底订单", 订单.gameObject);
        // The minimum-order window opens from the 保底订单 button, and its 确认 button goes to
        // 广告Manager.
        广告.panel保底订单 = Popup("保底订单Panel", 订单.gameObject, 广告.button保底订单);
        广告.button保底订单确认 = Btn("确认", 广告.panel保底订单);

        // 预制体
        var item分类 = Prefab("Item分类");
        // Prefab has already taken the object out of the scene roots, so Find and show never reach
        // this template or anything built under it.
        item分类.AddComponent<Toggle>();
        item分类.AddComponent<Image>();
        Txt("Text", item分类, "");
        Obj("Image", item分类).AddComponent<Image>();
        goodsPanel.itemGoods分类 = item分类;
        var itemGoods = goodsPanel.itemGoods = Prefab("ItemGoods");
        itemGoods.AddComponent<Button>();
        itemGoods.AddComponent<Image>();
        foreach (string name in new[] { "Goods", "进价", "库存", "建议售价" }) Txt(name, itemGoods, "");
        // The template starts in its unlisted state: "待上架", price buttons disabled and 下架 hidden,
        // with only 上架 usable.
        var item外卖 = 镁团Goods.itemGodds外卖 = Prefab("镁团商品");
        item外卖.AddComponent<Image>();
        Txt("Goods", item外卖, "待上架");
        // Each count Text is a child with the same name as its wrapper object.
        Txt("总销量", Obj("总销量", item外卖), "0");
        Txt("总库存", Obj("总库存", item外卖), "0");
        var 售价 = Obj("售价", item外卖);
        Txt("售价", 售价, "0");
        Btn("加", 售价).interactable = false;
        Btn("减", 售价).interactable = false;
        Btn("上架", item外卖);
        Btn("下架", item外卖).gameObject.SetActive(false);
        // The choice item keeps its Text and Button on the root object, with no children.
        var item选择 = 选择.itemGoods外卖选择 = Prefab("镁团商品选择");
        item选择.AddComponent<Text>();
        item选择.AddComponent<Button>();
        var item订单商品 = 订单.item订单商品 = Prefab("镁团订单商品");
        foreach (string name in new[] { "Goods", "数量", "售价" }) Txt(name, item订单商品, "");
        var item超市 = 超市Panel.item超市商品 = Prefab("超市商品");
        // 商品 starts as "待上架" and the four numbers as "0".
        foreach (string name in new[] { "商品", "库存", "售价", "销量", "利润" }) Txt(name, item超市, name == "商品" ? "待上架" : "0");
        // 下架 is built hidden, so the template shows only the "未解锁" label until code changes it.
        Btn("下架", item超市).gameObject.SetActive(false);
        Txt("解锁", item超市, "未解锁");
        var item商品分类 = 商品界面.item商品分类 = Prefab("商品分类");
        item商品分类.AddComponent<Toggle>();
        Txt("TextNormal", item商品分类, "");
        Txt("TextSelect", item商品分类, "");
        var item商品 = 商品界面.item商品 = Prefab("商品");
        // This template's own root is set inactive.
        item商品.SetActive(false);
        Txt("商品", item商品, "");
        Txt("进价", item商品, "");
        Btn("上架", item商品);
        var item饿么订单 = 饿么.item新订单 = Prefab("锇了么订单");
        foreach (string name in new[] { "总收入", "总成本", "配送费", "竞价推广", "商家券", "立减配送", "总利润", "倒计时" }) Txt(name, item饿么订单, "0");
        Btn("确认Button", item饿么订单);
        // An empty nested 商品Panel/ScrollRect/Layout chain, with no components.
        Obj("Layout", Obj("ScrollRect", Obj("商品Panel", item饿么订单)));
        var item饿么商品 = 饿么.item订单商品 = Prefab("锇了么订单商品");
        Txt("商品", item饿么商品, "");
        Txt("数量", item饿么商品, "");
    }

    /// <summary>
    /// Without a parent the object stays top-level. With active false it starts hidden together
    /// with everything later built under it.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static GameObject Prefab(string name) => Player.Prefab(new GameObject(name));

    /// <summary>
    /// Each AudioSource gets its own child of the AudioManager object, named after it.
    /// </summary>
    static AudioSource Audio(AudioManager audio, string name, AudioClip clip)
    {
        var source = Obj(name, audio.gameObject).AddComponent<AudioSource>();
        source.clip = clip;
        return source;
    }

    /// <summary>
    /// Empty text is valid, but show prints a Text only when its text is not empty.
    /// </summary>
    static Text Txt(string name, GameObject parent, string text)
    {
        var t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Button Btn(string name, GameObject parent) => Obj(name, parent).AddComponent<Button>();

    /// <summary>
    /// isOn is set before the group is joined, so the group rules run only once, when the group is
    /// assigned, and turn off any member already on. Because onValueChanged(true) fires before
    /// Panel adds its listener, Panel reads isOn to set the page's first state.
    /// </summary>
    static Toggle Tgl(string name, GameObject parent, ToggleGroup group, bool on)
    {
        var toggle = Obj(name, parent).AddComponent<Toggle>();
        toggle.isOn = on;
        toggle.group = group;
        return toggle;
    }

    // 页签下的面板随页签开关显示
    static GameObject Panel(Toggle tab, string name)
    {
        // The page is a child of its tab and is built active only if the tab is on. The listener
        // passes the bool straight to SetActive. Example: clicking Goods turns it on, the group
        // first turns Supermarket off (hiding SupermarketPanel), and then Goods' own event shows
        // GoodsPanel.
        var panel = Obj(name, tab.gameObject, tab.isOn);
        tab.onValueChanged.AddListener(panel.SetActive);
        return panel;
    }

    // 弹窗：按 open 打开，按它自己的“关闭”关上
    static GameObject Popup(string name, GameObject parent, Button open)
    {
        // Built hidden. open may be null, and the ?. then leaves the window with only its 关闭
        // button wired.
        var panel = Obj(name, parent, false);
        open?.onClick.AddListener(() => panel.SetActive(true));
        Btn("关闭", panel).onClick.AddListener(() => panel.SetActive(false));
        return panel;
    }

    // 出价行：平常价/午高峰/晚高峰/夜高峰，每行一个值和加、减
    static (Text 值, Button 加, Button 减)[] Rows(GameObject parent)
    {
        // Each row object is named after its period and holds a 值 Text starting at "0", a 加 button
        // and a 减 button, in that order.
        var rows = new (Text, Button, Button)[高峰.Length];
        for (int i = 0; i < 高峰.Length; i++)
        {
            var row = Obj(高峰[i], parent);
            rows[i] = (Txt("值", row, "0"), Btn("加", row), Btn("减", row));
        }
        return rows;
    }
}
