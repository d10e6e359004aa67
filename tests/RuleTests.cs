/*
 * Checks limits, branches and failure paths that the normal play tests do not reach. These include
 * clamped counters, money and stock checks, failed picks, and save files written before a Restart
 * to set up unusual states.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// 玩法所依靠的规则、分支和出错路径
public class RuleTests : Game
{
    [Fact]
    public void 进货_钱不够不能确认_取消不改动_确认用当前资金()
    {
        Do($"click {控制}/Goods", $"click {Goods}/小分类/二档", $"click {Goods}/商品/Layout/南京红");
        for (int i = 0; i < 10; i++) Do($"click {进货Panel}/加10");
        // 100 units of 南京红 need 1030, more than the 1000 available, so 确认 is hidden.
        Assert.Equal("需资金:1030", Text(进货Panel + "/需资金"));
        Assert.False(Obj(进货Panel + "/确认").activeSelf);
        Do($"click {进货Panel}/取消");
        Assert.Equal((1000.0, 0), (资金, 商品("南京红").库存));
        Do($"click {Goods}/商品/Layout/南京红");
        // Cancel keeps funds and stock, and reopening the panel starts the count at 0.
        Assert.Equal("数量:0", Text(进货Panel + "/数量"));
        Do($"click {进货Panel}/取消");

        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 10);
        Do($"click {控制}/Supermarket");
        上架超市("水乳饮品", "怡宝矿泉水", "康师傅矿泉水", "冰露矿泉水");
        Do($"click {控制}/Begin");
        Fast();
        Do("wait 5", $"click {控制}/Pause");
        double earned = 资金;
        Assert.True(earned > 990);
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 10);
        // The purchase is charged against the funds earned since, not the funds at load time.
        Assert.Equal(earned - 10, 资金, 6);
    }

    [Fact]
    public void 镁团商品_库存为0的不能选_售价不低于0_四种排序()
    {
        // The loaded 镁团 list carries its own stock, but nothing was bought into the main catalog.
        Save("镁团商品数据.txt", "[" +
            "{\"Goods\":\"怡宝矿泉水\",\"销量\":5,\"库存\":4,\"售价\":0.2,\"进价\":1.0,\"建议售价\":2.0,\"分类\":\"矿泉水\"}," +
            "{\"Goods\":\"冰露矿泉水\",\"销量\":1,\"库存\":9,\"售价\":2.0,\"进价\":1.0,\"建议售价\":2.0,\"分类\":\"矿泉水\"}," +
            "{\"Goods\":\"农夫山泉矿泉水\",\"销量\":3,\"库存\":1,\"售价\":2.0,\"进价\":1.0,\"建议售价\":2.0,\"分类\":\"矿泉水\"}," +
            "{\"Goods\":\"依云矿泉水\",\"销量\":0,\"库存\":2,\"售价\":5.0,\"进价\":3.0,\"建议售价\":5.0,\"分类\":\"矿泉水\"}]");
        Restart();
        // Slot #5 is the first empty slot after the four loaded goods.
        Do($"click {控制}/镁团", $"click {镁团商品}/列表/Layout/镁团商品(Clone)#5/上架");
        Assert.True(Obj(镁团商品 + "/镁团商品选择Panel").activeSelf);
        // Every one of the 162 picker entries is hidden.
        Assert.All(Enumerable.Range(0, 162).Select(Obj(镁团商品 + "/镁团商品选择Panel/Layout").transform.GetChild), t => Assert.False(t.gameObject.activeSelf));

        string 第一个 = 镁团商品 + "/列表/Layout/镁团商品(Clone)#1";
        // 0.2 − 0.1 × 3 stops at 0.
        Do($"click {第一个}/售价/减", $"click {第一个}/售价/减", $"click {第一个}/售价/减");
        Assert.Equal(("0", 0.0), (Text(第一个 + "/售价/售价"), 镁团Goods("怡宝矿泉水").售价));

        // 销量 5, 3, 1, 0 and 库存 4, 9, 1, 2 (怡宝, 冰露, 农夫山泉, 依云) decide these orders.
        var orders = new Dictionary<string, string[]>
        {
            ["销量降序"] = new[] { "怡宝矿泉水", "农夫山泉矿泉水", "冰露矿泉水", "依云矿泉水" },
            ["销量升序"] = new[] { "依云矿泉水", "冰露矿泉水", "农夫山泉矿泉水", "怡宝矿泉水" },
            ["库存降序"] = new[] { "冰露矿泉水", "怡宝矿泉水", "依云矿泉水", "农夫山泉矿泉水" },
            ["库存升序"] = new[] { "农夫山泉矿泉水", "依云矿泉水", "怡宝矿泉水", "冰露矿泉水" },
        };
        foreach (var order in orders)
        {
            Do($"click {镁团商品}/排序/{order.Key}");
            Assert.Equal(order.Value, Data.list镁团商品数据.Select(g => g.Goods));
            Assert.Equal(order.Value[0], Text(第一个 + "/Goods"));
        }
    }

    [Fact]
    public void 出价_镁团平常价0到1_高峰0到3()
    {
        string 推广 = 镁团 + "/推广/推广Panel";
        Do($"click {控制}/镁团", $"click {镁团}/推广");
        // Twelve clicks stop at 1 after ten steps, and twelve back stop at 0. 晚高峰 stops at 3 after
        // thirty.
        for (int i = 0; i < 12; i++) Do($"click {推广}/平常价/加");
        Assert.Equal("1", Text(推广 + "/平常价/值"));
        for (int i = 0; i < 12; i++) Do($"click {推广}/平常价/减");
        Assert.Equal("0", Text(推广 + "/平常价/值"));
        for (int i = 0; i < 32; i++) Do($"click {推广}/晚高峰/加");
        Assert.Equal("3", Text(推广 + "/晚高峰/值"));
    }

    [Fact]
    public void 锇了么活动_商家券0到10_立减配送0到5_带动预估率()
    {
        Do($"click {控制}/锇了么");
        for (int i = 0; i < 12; i++) Do($"click {锇了么}/商家券/加");
        for (int i = 0; i < 7; i++) Do($"click {锇了么}/立减配送/加");
        // The coupon caps at 10, giving 10 + 2 × 10 = 30. The delivery discount caps at 5, giving
        // 5 + 2 × 5 = 15.
        Assert.Equal(("10", "30", "5", "15"), (Text(锇了么 + "/商家券/值"), Text(锇了么 + "/预估进店率"), Text(锇了么 + "/立减配送/值"), Text(锇了么 + "/预估下单率")));
        for (int i = 0; i < 12; i++) Do($"click {锇了么}/商家券/减");
        Assert.Equal(("0", "10"), (Text(锇了么 + "/商家券/值"), Text(锇了么 + "/预估进店率")));
    }

    [Fact]
    public void 满减_减多少不超过满多少_满多少不低于0()
    {
        string 营销 = 镁团 + "/营销/营销Panel";
        Do($"click {控制}/镁团", $"click {镁团}/营销");
        for (int i = 0; i < 27; i++) Do($"click {营销}/满多少/减");
        // Lowering 满多少 from 30 to 3 pulls 减多少 down from 5 to 3 with it.
        Assert.Equal(("3", "3"), (Text(营销 + "/满多少/值"), Text(营销 + "/减多少/值")));
        Do($"click {营销}/减多少/加");
        Assert.Equal("3", Text(营销 + "/减多少/值"));
        for (int i = 0; i < 5; i++) Do($"click {营销}/满多少/减");
        // Five more clicks from 3 stop at 0.
        Assert.Equal("0", Text(营销 + "/满多少/值"));
    }

    [Fact]
    public void 顾客不买比建议售价贵两成以上的商品()
    {
        进货("水乳饮品", "矿泉水", "冰露矿泉水", 30);
        上架镁团("冰露矿泉水");
        // 2 + 0.5 = 2.5 is more than 2 × 1.2 = 2.4, the highest price customers accept.
        for (int i = 0; i < 5; i++) Do($"click {镁团商品}/列表/Layout/冰露矿泉水/售价/加");
        等镁团来单();
        WaitUntil(() => Data.list镁团外卖新订单Data.Count >= 3);
        Assert.DoesNotContain(Data.list镁团外卖新订单Data.SelectMany(o => o.list商品详情), line => line.Goods == "冰露矿泉水");
    }

    [Fact]
    public void 镁团订单_库存不够捡货失败_库存和资金不变_下一单接着来()
    {
        // Only one unit is bought, and an order of at least 20 needs ten bottles at 2.
        等镁团来单(1);
        Do($"click {控制}/Pause");
        Data外卖订单 order = Data.list镁团外卖新订单Data[0];
        Do($"click {订单}/新订单/接单");
        Assert.False(order.订单是否创建成功);
        Assert.Contains(order.list商品详情, line => !line.是否捡货成功);
        // Stock stays 1 and funds stay 1000 − 1.
        Assert.Equal(("库存不足，订单失败", 1, 999.0), (Text(订单 + "/订单状态"), 商品("怡宝矿泉水").库存, 资金));
        Assert.Equal((1, 0), (镁团Goods("怡宝矿泉水").库存, GM.镁团有效订单));
        Assert.False(Obj(订单 + "/新订单").activeSelf);
        Do($"click {控制}/Begin");
        Fast();
        WaitUntil(() => Obj(订单 + "/新订单").activeSelf);
    }

    [Fact]
    public void 镁团配送_两单倒计时累加_完成时两单利润一起到账()
    {
        等镁团来单(40);
        WaitUntil(() => Data.list镁团外卖新订单Data.Count >= 2);
        Do($"click {控制}/Pause");
        Data外卖订单 一 = Data.list镁团外卖新订单Data[0], 二 = Data.list镁团外卖新订单Data[1];
        double before = 资金;
        Do($"click {订单}/新订单/接单", $"click {控制}/Begin", "wait 1", $"click {控制}/Pause", $"click {订单}/新订单/接单");
        Assert.True(二.订单是否创建成功);
        // The countdown is 15 s per km. The second accept adds to what is left of the first, and 3
        // s of slack covers the time that passed. For example, 1.2 + 0.8 km gives 30 s.
        Assert.InRange(Num(订单 + "/配送倒计时"), (一.距离 + 二.距离) * 15 - 3, (一.距离 + 二.距离) * 15);
        Do($"click {控制}/Begin");
        WaitUntil(() => Text(订单 + "/订单状态") == "订单已完成", 100);
        Assert.Equal(before + 一.本单利润 + 二.本单利润, 资金, 2);
        Assert.Equal(2, GM.镁团有效订单);
    }

    [Fact]
    public void 超市补货不超过仓库_库存够两件才卖()
    {
        // With the leading slash the file lands inside the data folder, while 基础信息.txt lands
        // beside it.
        Save("/超市等级.txt", "[{\"超市\":1,\"装修\":1,\"规模\":5,\"仓库\":1,\"营销\":0,\"补货\":1}]");
        Restart();
        上架超市("烟草", "红旗渠新", "哈德门黄");
        上架超市("水乳饮品", "怡宝矿泉水", "康师傅矿泉水", "冰露矿泉水");
        Do($"click {控制}/Begin");
        Fast();
        Do("wait 10");
        // Warehouse level 1 refills each shelf slot to one unit.
        for (int k = 1; k <= 5; k++) Assert.Equal("1", Text(货架 + $"/超市商品(Clone)#{k}/库存"));
        Assert.True(超市Manager.单例.总客流 > 400);
        // A sale needs two units in stock, so nothing sells despite the customers.
        Assert.Equal(0, 超市Manager.单例.总销量);
    }

    [Fact]
    public void 升级_最高100级_到顶按钮隐藏_读档仍是100()
    {
        Save("/超市等级.txt", "[{\"超市\":99,\"装修\":1,\"规模\":5,\"仓库\":2,\"营销\":0,\"补货\":1}]");
        Save("基础信息.txt", "[{\"资金\":100000.0,\"超市名\":\"店\",\"Year\":2021,\"Mouth\":1,\"Day\":1,\"起送价\":20,\"配送费\":3}]");
        Restart();
        Do($"click {升级}/超市/升级");
        // 99 × 300 = 29700, which leaves 100000 − 29700 = 70300.
        Assert.Equal("¥:29700", Text(升级 + "/升级确认Panel/所需资金"));
        Do($"click {升级}/升级确认Panel/现金解锁");
        Assert.Equal(("100", 70300.0), (Text(升级 + "/超市/等级"), 资金));
        // Level 100 is the top, so the upgrade button disappears.
        Assert.False(Obj(升级 + "/超市/升级").activeSelf);
        Restart();
        Assert.Equal("100", Text(升级 + "/超市/等级"));
        Assert.False(Obj(升级 + "/超市/升级").activeSelf);
    }

    [Fact]
    public void 锇了么订单_确认或超时每张只付一次()
    {
        上架超市("水乳饮品", "怡宝矿泉水", "康师傅矿泉水", "冰露矿泉水");
        Do($"click {控制}/Begin");
        Fast();
        WaitUntil(() => Obj(锇了么 + "/订单").transform.childCount > 0);
        // Pressing 下架 three times on slot 1 removes all three goods, so no new cards arrive.
        Do($"click {控制}/Pause", $"click {货架}/超市商品(Clone)#1/下架", $"click {货架}/超市商品(Clone)#1/下架", $"click {货架}/超市商品(Clone)#1/下架", $"click {控制}/锇了么");
        var cards = Obj(锇了么 + "/订单").transform;
        double before = 资金, 利润 = Enumerable.Range(0, cards.childCount).Sum(i => double.Parse(cards.GetChild(i).Find("总利润").GetComponent<UnityEngine.UI.Text>().text));
        Do($"click {锇了么}/订单/锇了么订单(Clone)#1/确认Button", $"click {控制}/Begin");
        Fast();
        Do("wait 1.4");
        // 1.4 s at 50× is 70 game seconds. By then the confirmed card and the timed-out cards are
        // all gone, and each was paid exactly once.
        Assert.Equal(0, cards.childCount);
        Assert.Equal(before + 利润, 资金, 2);
        Assert.Equal(利润, Num(锇了么 + "/利润"), 2);
    }
}
