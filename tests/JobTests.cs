/*
 * Plays each feature once from a freshly loaded scene that starts paused with 1000 funds, as the
 * asserts show. It checks what the UI shows against DataManager and GameManager state. Many tests
 * press B for timeScale 50. A plain "wait n" spends n seconds of real time, so 50× turns it into
 * 50n game seconds.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// 每个玩法一个短测试，从启动的场景像玩家一样玩
public class JobTests : Game
{
    [Fact]
    public void 开始_游戏暂停_Begin与Pause切换时间()
    {
        Assert.Equal(0, Time.timeScale);
        Assert.True(Obj(控制 + "/Pause").GetComponent<Toggle>().isOn);
        Do("wait 5");
        Assert.Equal("00", Text("Canvas/时间/Minute"));
        // Begin and Pause act as a pair: turning one on turns the other off.
        Do($"click {控制}/Begin");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Obj(控制 + "/Pause").GetComponent<Toggle>().isOn);
        Do($"click {控制}/Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Obj(控制 + "/Begin").GetComponent<Toggle>().isOn);
    }

    [Fact]
    public void 游戏时钟_三秒一分钟_读档的日期接着走并进位()
    {
        Save("基础信息.txt", "[{\"资金\":1000.0,\"超市名\":\"店\",\"Year\":2021,\"Mouth\":12,\"Day\":30,\"起送价\":20,\"配送费\":3}]");
        Restart();
        // Three game seconds make one minute, so 3 s at 1× reads minute 01.
        Do($"click {控制}/Begin", "wait 3");
        Assert.Equal(("30", "12", "00", "01"), (Text("Canvas/时间/Day"), Text("Canvas/时间/Mouth"), Text("Canvas/时间/Hour"), Text("Canvas/时间/Minute")));
        Fast();
        // At 50×, 36 s is 1800 game seconds, or 600 minutes. From 00:01 that reaches hour 10,
        // which is labelled 午高峰.
        Do("wait 36");
        Assert.Equal(("10", "午高峰"), (Text("Canvas/时间/Hour"), Text("Canvas/时间/高峰")));
        WaitUntil(() => Text("Canvas/时间/Year") == "2022", 60);
        Assert.Equal(("01", "01", "00", "00"), (Text("Canvas/时间/Day"), Text("Canvas/时间/Mouth"), Text("Canvas/时间/Hour"), Text("Canvas/时间/Minute")));
        // At 50×, 0.02 s is one game second, so the once-a-second save runs before the reload.
        Do("wait 0.02");
        Restart();
        Assert.Equal(("2022", "01", "01"), (Text("Canvas/时间/Year"), Text("Canvas/时间/Mouth"), Text("Canvas/时间/Day")));
    }

    [Fact]
    public void 商品目录_大分类小分类到商品()
    {
        Do($"click {控制}/Goods", $"click {Goods}/大分类/方便速食");
        // 方便速食 has seven subcategories, and selecting the category selects its first one, 方便面.
        Assert.Equal(7, GoodsPanel().listGoodsItem_小分类.Count(i => i.activeSelf));
        Assert.True(Obj(Goods + "/小分类/方便面").GetComponent<Toggle>().isOn);
        Assert.Equal(Data.list所有商品数据.Count(g => g.分类 == "方便面"), GoodsPanel().listGoodsItem.Count(i => i.activeSelf));
        Do($"click {Goods}/小分类/泡面搭挡");
        string item = Goods + "/商品/Layout/双汇王中王27g";
        Assert.Equal(("进价0.8", "库存:0", "建议售价:1.5"), (Text(item + "/进价"), Text(item + "/库存"), Text(item + "/建议售价")));
        Assert.Equal(9, Data.list所有商品数据.Count(g => g.分类 == "泡面搭挡"));
        Assert.Equal(9, GoodsPanel().listGoodsItem.Count(i => i.activeSelf));
    }

    static GoodsPanel_Controller GoodsPanel() => Obj(Goods).GetComponent<GoodsPanel_Controller>();

    [Fact]
    public void 进货_加减数量_确认扣钱加库存_镁团也加()
    {
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 10);
        上架镁团("怡宝矿泉水");
        Do($"click {控制}/Goods", $"click {Goods}/大分类/水乳饮品", $"click {Goods}/小分类/矿泉水", $"click {Goods}/商品/Layout/怡宝矿泉水");
        // 10 + 10 + 1 − 1 − 10 leaves 10 units at 1 each. That costs 10 and brings the total stock
        // to 10 + 10 = 20.
        Do($"click {进货Panel}/加10", $"click {进货Panel}/加10", $"click {进货Panel}/加1", $"click {进货Panel}/减1", $"click {进货Panel}/减10");
        Assert.Equal(("数量:10", "需资金:10", "总库存:20"), (Text(进货Panel + "/数量"), Text(进货Panel + "/需资金"), Text(进货Panel + "/总库存")));
        Do($"click {进货Panel}/确认");
        // 1000 − 10 for the first purchase − 10 for this one = 980.
        Assert.Equal(980, 资金);
        Assert.Equal(20, 商品("怡宝矿泉水").库存);
        // The 镁团 entry for the same goods tracks the purchase as well.
        Assert.Equal(20, 镁团Goods("怡宝矿泉水").库存);
        Assert.Equal("库存:20", Text(Goods + "/商品/Layout/怡宝矿泉水/库存"));
        Assert.False(Obj(Goods + "/Goods进货").activeSelf);
        // 进货界面开着时送完一单：利润和捡走的库存都留着
        Do($"click {控制}/Begin");
        Fast();
        WaitUntil(() => Obj(订单 + "/新订单").activeSelf);
        Data外卖订单 order = Data.list镁团外卖新订单Data[0];
        Do($"click {Goods}/商品/Layout/怡宝矿泉水", $"click {进货Panel}/加1", $"click {订单}/新订单/接单");
        WaitUntil(() => Text(订单 + "/订单状态") == "订单已完成");
        Do($"click {进货Panel}/确认");
        // 980 plus the order's profit, minus 1 for the unit bought while the order was delivered.
        // Stock is 20 + 1 minus one unit per order line.
        Assert.Equal(980 + order.本单利润 - 1, 资金, 2);
        Assert.Equal(21 - order.list商品详情.Count, 商品("怡宝矿泉水").库存);
    }

    [Fact]
    public void 镁团商品_上架改价排序下架()
    {
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 10);
        进货("水乳饮品", "矿泉水", "冰露矿泉水", 20);
        上架镁团("怡宝矿泉水");
        上架镁团("冰露矿泉水");
        string item = 镁团商品 + "/列表/Layout/怡宝矿泉水";
        // The default sale price is 2, the suggested price.
        Assert.Equal(("怡宝矿泉水", "2", "10"), (Text(item + "/Goods"), Text(item + "/售价/售价"), Text(item + "/总库存/总库存")));
        Assert.False(Obj(item + "/上架").activeSelf);
        // Each 加 adds 0.1.
        Do($"click {item}/售价/加");
        Assert.Equal(("2.1", 2.1), (Text(item + "/售价/售价"), 镁团Goods("怡宝矿泉水").售价));
        // Sorting reorders list镁团商品数据 itself: 20 units of 冰露 come ahead of 10 of 怡宝.
        Do($"click {镁团商品}/排序/库存降序");
        Assert.Equal(new[] { "冰露矿泉水", "怡宝矿泉水" }, Data.list镁团商品数据.Select(g => g.Goods));
        Assert.Equal("冰露矿泉水", Text(item + "/Goods"));
        // 下架 removes the entry and leaves an empty 待上架 slot with its 上架 button shown again.
        Do($"click {item}/下架");
        Assert.Equal(new[] { "怡宝矿泉水" }, Data.list镁团商品数据.Select(g => g.Goods));
        Assert.Equal("待上架", Text(item + "/Goods"));
        Assert.True(Obj(item + "/上架").activeSelf);
    }

    [Fact]
    public void 镁团顾客_曝光进店下单_订单来自上架商品且按规则算利润()
    {
        等镁团来单();
        // The customer funnel only narrows: exposures ≥ shop visits ≥ orders, and at least one
        // order arrives.
        Assert.True(GM.曝光人数_总 >= GM.进店人数_总 && GM.进店人数_总 >= GM.下单人数_总 && GM.下单人数_总 > 0);
        foreach (Data外卖订单 order in Data.list镁团外卖新订单Data)
        {
            // 怡宝 is the only goods on sale, so every line is one bottle at 2.
            Assert.All(order.list商品详情, line => Assert.Equal(("怡宝矿泉水", 2.0, 1), (line.Goods, line.售价, line.数量)));
            // No order is below the 起送价 of 20.
            Assert.True(order.商品金额 >= 20);
            // The delivery fee is 3, plus 1 beyond 1 km and 2 beyond 2 km. For example, 1.5 km
            // gives 4.
            Assert.Equal(3 + (order.距离 > 2 ? 2 : order.距离 > 1 ? 1 : 0), order.配送费);
            // Example for an amount of 30 (15 lines) at 2.5 km: fee 5, cost 15, packing 1.5,
            // discount 5, so profit = 30 + 5 − 21.5 = 13.5.
            double 成本 = order.list商品详情.Count * 1.0, 打包费 = order.商品金额 * 0.05, 减 = order.商品金额 >= 30 ? 5 : 0;
            Assert.Equal(order.商品金额 + order.配送费 - (成本 + 打包费 + 减), order.本单利润, 6);
        }
    }

    [Fact]
    public void 镁团订单_来单有声音_接单捡货配送_倒计时完加利润显示完成()
    {
        等镁团来单();
        Data外卖订单 order = Data.list镁团外卖新订单Data[0];
        // The panel shows the profit rounded to at most two decimals.
        Assert.Equal(order.本单利润.ToString("0.##"), Text(订单 + "/新订单/本单利润"));
        AudioSource 镁团外卖 = AudioManager._Instance.audio镁团外卖;
        Assert.True(镁团外卖.isPlaying && 镁团外卖.clip == AudioManager._Instance.clip镁团经典_新订单);
        // Pausing stops the clock and new orders while the accept step is checked.
        Do("click Canvas/控制Panel/Pause");
        double before = 资金;
        Do($"click {订单}/新订单/接单");
        Assert.True(order.订单是否创建成功);
        // 30 units minus one per order line.
        Assert.Equal(30 - order.list商品详情.Count, 商品("怡宝矿泉水").库存);
        Assert.Equal((30 - order.list商品详情.Count, order.list商品详情.Count), (镁团Goods("怡宝矿泉水").库存, 镁团Goods("怡宝矿泉水").销量));
        Assert.DoesNotContain(order, Data.list镁团外卖新订单Data);
        // After accepting, the 新订单 sound stops and the background music plays again.
        Assert.True(AudioManager._Instance.audioGame背景音乐.isPlaying && !镁团外卖.isPlaying);
        Assert.Equal("配送中", Text(订单 + "/订单状态"));
        Do("click Canvas/控制Panel/Begin", "wait 0.1");
        // The delivery countdown only moves once the game runs again.
        Assert.True(Num(订单 + "/配送倒计时") > 0);
        WaitUntil(() => Text(订单 + "/订单状态") == "订单已完成");
        // The profit reaches the funds only when the countdown ends.
        Assert.Equal(before + order.本单利润, 资金, 2);
    }

    [Fact]
    public void 镁团数据_统计显示_每4320秒清零并付30()
    {
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 50);
        上架镁团("怡宝矿泉水");
        Do($"click {镁团}/数据", $"click {控制}/Begin");
        Fast();
        Do("wait 40");
        // The panel shows GameManager's exposure total cut to an integer.
        Assert.Equal(((int)GM.曝光人数_总).ToString(), Text(镁团 + "/数据/数据Panel/曝光人数"));
        Assert.True(Num(镁团 + "/数据/数据Panel/曝光人数") > 100);
        Assert.True(Num(镁团 + "/数据/数据Panel/付款人数") > 0);
        // 1000 − 50 for the purchase. After 40 s at 50× (2000 game seconds) the 4320-second period
        // has not ended.
        Assert.Equal(950, 资金);
        Do("wait 46.4");
        // 40 + 46.4 = 86.4 s, which is 4320 game seconds. The statistics reset and 30 is paid.
        Assert.Equal(920, 资金);
        // Below 2 allows the few exposures counted after the reset.
        Assert.True(GM.曝光人数_总 < 2);
        Assert.Equal("0", Text(镁团 + "/数据/数据Panel/付款人数"));
    }

    [Fact]
    public void 镁团竞价推广_出价加减_商圈每10秒出价()
    {
        string 推广 = 镁团 + "/推广/推广Panel";
        // Bids move in steps of 0.1: 午高峰 +1 gives 0.1, and 平常价 +2 −1 gives 0.1.
        Do($"click {控制}/镁团", $"click {镁团}/推广", $"click {推广}/午高峰/加", $"click {推广}/平常价/加", $"click {推广}/平常价/加", $"click {推广}/平常价/减");
        Assert.Equal(("0.1", "0.1"), (Text(推广 + "/午高峰/值"), Text(推广 + "/平常价/值")));
        Do($"click {控制}/Begin");
        // Five samples, ten real seconds apart, at normal speed.
        var 出价 = Enumerable.Range(0, 5).Select(i => { Do("wait 10"); return Num(推广 + "/商圈出价"); }).ToList();
        // The competing 商圈 bid stays between 0.5 and 1 and changes between samples.
        Assert.All(出价, x => Assert.InRange(x, 0.5, 1));
        Assert.True(出价.Distinct().Count() > 1);
    }

    [Fact]
    public void 镁团满减_满多少减多少加减()
    {
        string 营销 = 镁团 + "/营销/营销Panel";
        Do($"click {控制}/镁团", $"click {镁团}/营销", $"click {营销}/满多少/加", $"click {营销}/减多少/减", $"click {营销}/减多少/减");
        // 满多少 goes 30 + 1 = 31, and 减多少 goes 5 − 2 = 3.
        Assert.Equal(("31", "3"), (Text(营销 + "/满多少/值"), Text(营销 + "/减多少/值")));
        Assert.Equal(("31", "3"), (GM.text满多少.text, GM.text减多少.text));
    }

    [Fact]
    public void 存档_每秒写入_下次启动读回()
    {
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 10);
        上架镁团("怡宝矿泉水");
        // The shop name contains a quote and a backslash, so it must survive escaping in the save
        // file. The 1.1 s at 1× lets the once-a-second save run.
        Do($"click {镁团商品}/列表/Layout/怡宝矿泉水/售价/加", $"click {镁团}/营销", $"click {镁团}/营销/营销Panel/满多少/加",
            $"click {镁团}/推广", $"click {镁团}/推广/推广Panel/夜高峰/加", "type Canvas/超市名 小\"店\\", $"click {控制}/Begin", "wait 1.1");
        Restart();
        // Funds are 1000 − 10 for the purchase. The sale price is 2 + 0.1.
        Assert.Equal(("990", "小\"店\\", "31"), (Text(资金Path), GM.input超市名.text, GM.text满多少.text));
        Assert.Equal("0.1", GM.text竞价_夜高峰.text);
        Assert.Equal(10, 商品("怡宝矿泉水").库存);
        Assert.Equal((10, 2.1), (镁团Goods("怡宝矿泉水").库存, 镁团Goods("怡宝矿泉水").售价));
    }

    [Fact]
    public void 设置_主题换图和图标_滑块调音量()
    {
        Do($"click {控制}/Setting", $"click {设置}/主题/清新绿", $"slide {设置}/背景音乐 0.6", $"slide {设置}/镁团音乐 0.3");
        Assert.Equal("正方形清新绿", Obj("Canvas").GetComponent<Image>().sprite.name);
        Assert.Equal("正方形清新绿", Obj(设置).GetComponent<Image>().sprite.name);
        Assert.True(Obj(设置 + "/图标/清新绿").activeSelf);
        Assert.False(Obj(设置 + "/图标/经典蓝").activeSelf);
        // The button-sound volume keeps its own value, 0.1.
        Assert.Equal((0.6f, 0.3f, 0.1f), (AudioManager._Instance.audioGame背景音乐.volume, AudioManager._Instance.audio镁团外卖.volume, AudioManager._Instance.audio按键音.volume));
    }

    [Fact]
    public void 广告_保底订单要十个商品_看完来一单_主题看完解锁()
    {
        // Nine mineral waters plus one 碳酸饮料 make ten goods in stock.
        string[] goods = { "康师傅矿泉水", "娃哈哈矿泉水", "怡宝矿泉水", "农夫山泉矿泉水", "冰露矿泉水", "倍特矿泉水", "百岁山矿泉水", "天地精华矿泉水", "依云矿泉水" };
        foreach (string g in goods) 进货("水乳饮品", "矿泉水", g, 1);
        进货("水乳饮品", "碳酸饮料", Data.list所有商品数据.First(g => g.分类 == "碳酸饮料").Goods, 1);
        foreach (string g in goods) 上架镁团(g);
        // With only nine goods on sale the 保底订单 button cannot be used.
        Assert.Equal("现在不能用: " + 订单 + "/保底订单", Host.Do($"click {订单}/保底订单"));
        上架镁团(Data.list所有商品数据.First(g => g.分类 == "碳酸饮料").Goods);
        // With the ad stub, confirming the ad delivers its reward at once. One second later the
        // order panel is open.
        Do($"click {控制}/Begin", $"click {订单}/保底订单", $"click {订单}/保底订单Panel/确认", "wait 1");
        Assert.False(Obj(订单 + "/保底订单Panel").activeSelf);
        Assert.True(Obj(订单 + "/新订单").activeSelf);
        // The reward order skips the customer funnel, so no customer is counted.
        Assert.Equal(0, GM.下单人数_总);

        Do($"click {控制}/Setting");
        Assert.StartsWith("现在不能用", Host.Do($"click {设置}/主题/同框热情红"));
        // The #2 suffix addresses the second object with that name. Clicking it unlocks the theme,
        // and the plain click then applies it.
        Do($"click {设置}/主题/同框热情红#2", $"click {设置}/主题/同框热情红");
        Assert.True(Obj(设置 + "/图标/同框热情红").activeSelf);
    }

    [Fact]
    public void 页签_Goods回到一档_镁团回到商品()
    {
        // Leaving the Goods tab on 三档 and coming back resets it to 一档.
        Do($"click {控制}/Goods", $"click {Goods}/小分类/三档", $"click {控制}/镁团", $"click {镁团}/数据", $"click {控制}/Goods");
        Assert.True(Obj(Goods + "/小分类/一档").GetComponent<Toggle>().isOn);
        Assert.Equal("红旗渠新", GoodsPanel().listGoodsItem[0].name);
        Do($"click {控制}/镁团");
        // Returning to the 镁团 tab selects 商品 and hides the 数据 panel.
        Assert.True(Obj(镁团 + "/商品").GetComponent<Toggle>().isOn);
        Assert.False(Obj(镁团 + "/数据/数据Panel").activeSelf);
    }

    [Fact]
    public void 超市货架_分类上架到规模_下架_排序_回到顶部_统计()
    {
        上架超市("烟草", "红旗渠新", "哈德门黄");
        上架超市("水乳饮品", "怡宝矿泉水", "康师傅矿泉水", "冰露矿泉水", "依云矿泉水");
        // At the default 规模 the shelf has five slots, so the sixth goods, 依云, is not placed.
        Assert.Equal(5, Data.list超市商品.Count);
        Assert.Equal(("红旗渠新", "5"), (Text(货架 + "/超市商品(Clone)#1/商品"), Text(货架 + "/超市商品(Clone)#1/售价")));
        Assert.False(Obj(货架 + "/超市商品(Clone)#5/解锁").activeSelf);
        // The sixth slot still shows its 解锁 button.
        Assert.True(Obj(货架 + "/超市商品(Clone)#6/解锁").activeSelf);
        Do($"click {控制}/Begin");
        Fast();
        Do("wait 10", $"click {控制}/Pause", $"click {超市}/超市Panel/销量降序");
        var 销量 = Enumerable.Range(1, 5).Select(i => Num(货架 + $"/超市商品(Clone)#{i}/销量")).ToList();
        Assert.Equal(销量.OrderByDescending(x => x), 销量);
        string first = Text(货架 + "/超市商品(Clone)#1/商品");
        // Removing the best seller shifts the other four up and leaves slot 5 empty.
        Do($"click {货架}/超市商品(Clone)#1/下架");
        Assert.DoesNotContain(Data.list超市商品, g => g.商品 == first);
        Assert.Equal("待上架", Text(货架 + "/超市商品(Clone)#5/商品"));
        Obj(超市 + "/超市Panel/货架").GetComponent<ScrollRect>().verticalNormalizedPosition = 0;
        Do($"click {超市}/超市Panel/回到顶部", $"click {超市}/超市Panel/统计");
        // In a ScrollRect, 1 is the top and 0 is the bottom.
        Assert.Equal(1, Obj(超市 + "/超市Panel/货架").GetComponent<ScrollRect>().verticalNormalizedPosition);
        Assert.True(Obj(超市 + "/超市Panel/统计Panel").activeSelf);
    }

    [Fact]
    public void 超市顾客_补货到仓库_买走商品_利润进资金_统计()
    {
        上架超市("烟草", "红旗渠新", "哈德门黄");
        上架超市("水乳饮品", "怡宝矿泉水", "康师傅矿泉水", "冰露矿泉水");
        Do($"click {控制}/Begin", $"click {超市}/超市Panel/统计");
        Fast();
        Do("wait 20");
        var 统计 = 超市Manager.单例;
        Assert.True(统计.总销量 > 0 && 统计.总客流 > 900);
        Assert.Equal(统计.总销量, Data.list超市商品.Sum(g => g.销量));
        Assert.Equal(统计.总利润_统计, Data.list超市商品.Sum(g => g.利润), 6);
        // Funds are 1000 plus the supermarket profit plus the 锇了么 profit, within 0.1.
        Assert.Equal(1000 + 统计.总利润_统计 + Num(锇了么 + "/利润"), 资金, 1);
        Assert.Equal(统计.总销量.ToString(), Text(超市 + "/超市Panel/统计Panel/总销量"));
    }

    [Fact]
    public void 升级_花等级乘300_现金不足_问号说明_存档读回()
    {
        Do($"click {升级}/规模/升级");
        // 规模 is at level 5, so the cost is 5 × 300 = 1500. That is more than the 1000 in cash.
        Assert.Equal(("¥:1500", "现金不足"), (Text(升级 + "/升级确认Panel/所需资金"), Text(升级 + "/升级确认Panel/现金解锁/Text")));
        Do($"click {升级}/升级确认Panel/关闭", $"click {升级}/超市/升级");
        Assert.Equal("¥:300", Text(升级 + "/升级确认Panel/所需资金"));
        Do($"click {升级}/升级确认Panel/现金解锁", $"click {升级}/仓库/问号");
        // The 超市 upgrade at level 1 costs 300, which leaves 700 and level 2.
        Assert.Equal(("2", 700.0, "提升商品最大库存"), (Text(升级 + "/超市/等级"), 资金, Text(升级 + "/问号Panel/内容")));
        Restart();
        Assert.Equal("2", Text(升级 + "/超市/等级"));
    }

    [Fact]
    public void 锇了么_货架商品来单_卡片确认付利润_活动设置存档读回()
    {
        上架超市("水乳饮品", "怡宝矿泉水", "康师傅矿泉水", "冰露矿泉水");
        Do($"click {控制}/锇了么", $"click {锇了么}/商家券/加", $"click {锇了么}/立减配送/加");
        for (int i = 0; i < 3; i++) Do($"click {锇了么}/竞价推广/平常价/加");
        Assert.Equal("0.3", Text(锇了么 + "/竞价推广/平常价/值"));
        for (int i = 0; i < 8; i++) Do($"click {锇了么}/竞价推广/平常价/加");
        // The visit rate is 10 + 2 × coupon = 12, and the order rate is 5 + 2 × delivery discount
        // = 7.
        Assert.Equal(("12", "7"), (Text(锇了么 + "/预估进店率"), Text(锇了么 + "/预估下单率")));
        Do($"click {控制}/Begin");
        Fast();
        WaitUntil(() => Obj(锇了么 + "/订单").transform.childCount > 0);
        string card = 锇了么 + "/订单/锇了么订单(Clone)#1";
        double 利润 = Num(card + "/总利润"), before = 资金;
        // Card profit = income + delivery fee − cost − bid − coupon − delivery discount, within
        // 0.1.
        Assert.Equal(Num(card + "/总收入") + Num(card + "/配送费") - Num(card + "/总成本") - Num(card + "/竞价推广") - Num(card + "/商家券") - Num(card + "/立减配送"), 利润, 1);
        Do("click Canvas/控制Panel/Pause", $"click {card}/确认Button");
        Assert.Equal(before + 利润, 资金, 2);
        Restart();
        Assert.Equal(("1", "1", "12", "7"), (Text(锇了么 + "/商家券/值"), Text(锇了么 + "/立减配送/值"), Text(锇了么 + "/预估进店率"), Text(锇了么 + "/预估下单率")));
        Assert.Equal(1, 饿么Manager.单例.panel竞价推广.平常价);
        Do($"click {控制}/Begin", "wait 1.1");
        // After the reload the bid of 1 drives the estimated exposure rate, and it shows 2 once a
        // second has passed.
        Assert.Equal("2", Text(锇了么 + "/预估曝光率"));
    }

    [Fact]
    public void 按键_W再导入商品目录_B时间50倍()
    {
        int count = Data.list所有商品数据.Count;
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 10);
        // Reimporting the catalog keeps the goods count and the stock that was already bought.
        Do("key W");
        Assert.Equal(count, Data.list所有商品数据.Count);
        Assert.Equal(10, 商品("怡宝矿泉水").库存);
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 10);
        // A second purchase works as before: 990 − 10 = 980, and stock 10 + 10 = 20.
        Assert.Equal((980, 20), (资金, 商品("怡宝矿泉水").库存));
        Do("key B");
        Assert.Equal(50, Time.timeScale);
    }
}
