/*
 * Base class for xUnit tests that play the built scene through Host command strings. Each test
 * instance points UNITY_PERSISTENT_DATA_PATH at its own temporary folder, seeds Random with 7 and
 * loads GameScene.Build. Dispose unloads the player and deletes the folder. The helpers turn the
 * path constants into click commands, read Text components as strings or numbers, and run frames
 * until a condition holds. Parallel runs are turned off because Player, Host and the _Instance
 * singletons are static and shared.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 每个测试：自己的存档目录，固定随机数，建 example 的场景，像玩家一样点、等、看
public abstract class Game : IDisposable
{
    protected const string 控制 = "Canvas/控制Panel", 资金Path = "Canvas/资金", Goods = 控制 + "/Goods/GoodsPanel",
        进货Panel = Goods + "/Goods进货/Background", 镁团 = 控制 + "/镁团/镁团Panel", 镁团商品 = 镁团 + "/商品/商品Panel",
        超市 = 控制 + "/Supermarket/SupermarketPanel", 升级 = 超市 + "/升级Panel", 货架 = 超市 + "/超市Panel/货架/Layout",
        锇了么 = 控制 + "/锇了么/锇了么Panel", 设置 = 控制 + "/Setting/SettingPanel", 订单 = "Canvas/镁团订单";
    readonly string dir = Path.Combine(Path.GetTempPath(), "shop-test-" + Guid.NewGuid().ToString("N"));

    protected Game()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(dir, "data"));
        Restart();
    }

    protected void Restart()
    {
        // Seeding before every load makes the random customers repeat on each run and after each
        // Restart within a test.
        UnityEngine.Random.InitState(7);
        Player.Load(GameScene.Build);
    }

    public void Dispose()
    {
        Player.Unload();
        Directory.Delete(dir, true);
    }

    protected void Do(params string[] commands)
    {
        // Host.Do returns an empty string on success and a message such as "现在不能用: …" otherwise,
        // so every command must succeed.
        foreach (string c in commands) Assert.Equal("", Host.Do(c));
    }

    protected static GameObject Obj(string path) => Host.Find(path);
    protected static string Text(string path) => Obj(path).GetComponent<Text>().text;
    protected static double Num(string path) => double.Parse(Text(path));
    protected static double 资金 => Num(资金Path);
    protected static DataManager Data => DataManager._Instance;
    protected static GameManager GM => GameManager._Instance;

    // 存档文件在存档目录旁边（脚本在 persistentDataPath 后直接接文件名）
    protected void Save(string name, string json) => File.WriteAllText(Path.Combine(dir, "data" + name), json);

    /// <summary>
    /// Key B sets timeScale to 50.
    /// </summary>
    protected static void Fast() => Assert.Equal("", Host.Do("key B"));

    protected static void WaitUntil(Func<bool> done, float seconds = 60)
    {
        // Runs at most seconds / FrameTime frames and stops early once done holds. The final
        // assert fails the test if time ran out first.
        for (int i = 0; i < seconds / Player.FrameTime && !done(); i++) Player.Frame();
        Assert.True(done());
    }

    protected void 进货(string 大分类, string 小分类, string goods, int 数量)
    {
        Do($"click {控制}/Goods", $"click {Goods}/大分类/{大分类}", $"click {Goods}/小分类/{小分类}", $"click {Goods}/商品/Layout/{goods}");
        // Splits the amount into tens and ones: 30 gives three 加10 clicks, and 15 gives one 加10
        // and five 加1.
        for (int i = 0; i < 数量 / 10; i++) Do($"click {进货Panel}/加10");
        for (int i = 0; i < 数量 % 10; i++) Do($"click {进货Panel}/加1");
        Do($"click {进货Panel}/确认");
    }

    protected void 上架镁团(string goods)
    {
        // Opens the 镁团 tab only when its panel is hidden. It then uses the 上架 button of the first
        // empty slot.
        if (!Obj(镁团).activeInHierarchy) Do($"click {控制}/镁团");
        Do($"click {镁团商品}/列表/Layout/镁团商品(Clone)/上架", $"click {镁团商品}/镁团商品选择Panel/Layout/{goods}");
    }

    protected void 上架超市(string 分类, params string[] goods)
    {
        Do($"click {超市}/商品界面Panel/分类/{分类}");
        foreach (string g in goods) Do($"click {超市}/商品界面Panel/商品/{g}/上架");
    }

    // 进货并上架怡宝，开始，加速，等到来单
    protected void 等镁团来单(int 数量 = 30)
    {
        进货("水乳饮品", "矿泉水", "怡宝矿泉水", 数量);
        上架镁团("怡宝矿泉水");
        Do($"click {控制}/Begin");
        Fast();
        WaitUntil(() => Obj(订单 + "/新订单").activeSelf);
    }

    /// <summary>
    /// First throws if no goods has that name.
    /// </summary>
    protected static DataGoods 商品(string name) => Data.list所有商品数据.First(g => g.Goods == name);
    protected static DataGoods镁团 镁团Goods(string name) => Data.list镁团商品数据.First(g => g.Goods == name);
}
