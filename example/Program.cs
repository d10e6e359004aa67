// 启动：代替 Unity 播放器加载游戏场景、跑帧，从标准输入一行一条地读玩家的操作，打印屏幕。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns one command line into an action on the scene and returns what it prints. Do splits the
/// line into a verb, a slash path and the rest. Find walks from the top-level objects through their
/// children to the named object. Use checks that the object can be operated, applies the change and
/// runs one frame, and Show prints the active part of the tree. Main loads the scene with
/// GameScene.Build and feeds each input line to Do until input ends or quit is read.
/// </summary>
public static class Host
{
    // 执行一条命令，返回它打印到屏幕上的内容
    public static string Do(string line)
    {
        // At most three parts, so typed text keeps its spaces: "type Canvas/超市名 我的 店" gives
        // words[2] = "我的 店".
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        string arg = words.Length > 1 ? words[1] : null;
        try
        {
            switch (words[0])
            {
                // Only Button and Toggle react to a click. Any other Selectable passes the checks
                // in Use but changes nothing, though a frame still runs.
                case "click": return Use<Selectable>(arg, s => { (s as Button)?.OnPointerClick(); (s as Toggle)?.OnPointerClick(); });
                case "type": return Use<InputField>(arg, f => f.text = words.Length > 2 ? words[2] : "");
                // A slide with no value makes words[2] throw, and that exception comes back as an
                // "出错" line.
                case "slide": return Use<Slider>(arg, s => s.value = float.Parse(words[2], CultureInfo.InvariantCulture));
                case "key":
                    if (!Enum.TryParse(arg, out KeyCode key)) return "没有这个键: " + arg;
                    Player.Key(key);
                    return "";
                case "wait":
                    Player.Wait(float.Parse(arg, CultureInfo.InvariantCulture));
                    return "";
                case "show":
                    var go = arg is null ? null : Find(arg);
                    if (arg != null && go is null) return "没有这个物体: " + arg;
                    var screen = new StringBuilder();
                    // With no path, every top-level object is printed under its own name, with #n
                    // added when names repeat.
                    foreach (var root in go is null ? Player.Roots().ToList() : new List<GameObject> { go })
                        Show(root, arg ?? Name(root), screen);
                    return screen.ToString().TrimEnd('\n');
                default: return "不认识的命令: " + words[0];
            }
        }
        catch (Exception e)
        {
            // Exceptions thrown by scripts during the frame also end up here, so one failing
            // command does not stop the input loop.
            return "出错: " + e.Message;
        }
    }

    static string Use<T>(string path, Action<T> act) where T : Behaviour
    {
        var go = path is null ? null : Find(path);
        if (go is null) return "没有这个物体: " + path;
        var c = go.GetComponent<T>();
        if (c is null) return "这里没有" + typeof(T).Name + ": " + path;
        // Hidden or disabled targets are refused before anything changes, and then no frame runs
        // either.
        if (!go.activeInHierarchy || c is Selectable s && !s.interactable) return "现在不能用: " + path;
        act(c);
        // One frame after each action lets listeners and Update finish before the next command is
        // read.
        Player.Frame();
        return "";
    }

    // 路径从根物体开始，用 / 分开；同名的兄弟用 名字#序号（从 1 起）区分；未激活的也能找到
    public static GameObject Find(string path)
    {
        IEnumerable<GameObject> level = Player.Roots();
        GameObject found = null;
        foreach (string part in path.Split('/'))
        {
            string[] p = part.Split('#');
            // A missing or unparsable number means the first match, so "主题/立体冷艳紫" and "主题/立体冷艳紫#1"
            // find the same object.
            int n = p.Length > 1 && int.TryParse(p[1], out int k) ? k : 1;
            found = level.Where(o => o.name == p[0]).Skip(n - 1).FirstOrDefault();
            if (found is null) return null;
            level = Children(found);
        }
        return found;
    }

    static IEnumerable<GameObject> Children(GameObject go) => Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject);

    static string Name(GameObject go)
    {
        var siblings = go.transform.parent is null ? Player.Roots() : Children(go.transform.parent.gameObject);
        var same = siblings.Where(o => o.name == go.name).ToList();
        // The #n suffix is added only when siblings share a name, so any printed path can be
        // passed back to Find.
        return same.Count > 1 ? go.name + "#" + (same.IndexOf(go) + 1) : go.name;
    }

    // 屏幕：激活物体上的文字、输入框、按钮、开关、滑块、图片和正在播放的声音
    static void Show(GameObject go, string path, StringBuilder screen)
    {
        // An inactive object and its whole subtree are skipped here, although Find still reaches
        // them.
        if (!go.activeInHierarchy) return;
        var parts = new List<string>();
        if (go.GetComponent<Text>() is Text t && t.text != "") parts.Add(": " + t.text);
        if (go.GetComponent<InputField>() is InputField f) parts.Add(" [输入] " + f.text);
        if (go.GetComponent<Button>() is Button b) parts.Add(b.interactable ? " [按钮]" : " [按钮 不可用]");
        if (go.GetComponent<Toggle>() is Toggle tg) parts.Add(tg.isOn ? " [开]" : " [关]");
        if (go.GetComponent<Slider>() is Slider s) parts.Add(" [滑块 " + s.value + "]");
        if (go.GetComponent<Image>() is Image i && i.sprite != null) parts.Add(" [图 " + i.sprite.name + "]");
        if (go.GetComponent<AudioSource>() is AudioSource a && a.isPlaying) parts.Add(" [播放 " + a.clip?.name + "]");
        if (parts.Count > 0) screen.Append(path).Append(string.Concat(parts)).Append('\n');
        foreach (var child in Children(go)) Show(child, path + "/" + Name(child), screen);
    }
}

public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Player.Load(GameScene.Build);
        Console.WriteLine("镁团超市已启动（游戏暂停中）。命令: click/type/slide PATH ..., key K, wait 秒, show [PATH], quit");
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            Console.WriteLine("> " + line);
            string output = Host.Do(line);
            if (output != "") Console.WriteLine(output);
        }
    }
}
