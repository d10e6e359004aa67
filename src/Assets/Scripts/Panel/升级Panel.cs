/*
 * Runs the upgrade screen for six shop stats, each held as an int level. Awake wires the upgrade
 * and help buttons, then loads the levels from a JSON file in persistentDataPath or falls back to
 * defaults. An upgrade click stores the parent object's name in 当前谁点击的 and prices that stat at
 * level × 300 against the cash label. The unlock button then raises that level, caps it at 100,
 * saves all six levels, deducts the cost from the cash label and prices the next step.
 */
using LitJson;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class 升级Panel : MonoBehaviour
{
    public Text text资金;
    public 超市Panel panel超市;
    public GameObject panel升级;
    public Button button现金解锁;
    public Text text升级所需资金;
    public GameObject panel问号;

    public Text text内容;
    string content;

    public Text text超市;
    public Text text装修;
    public Text text规模;
    public Text text仓库;
    public Text text营销;
    public Text text补货;

    public Button button超市;
    public Button button装修;
    public Button button规模;
    public Button button仓库;
    public Button button营销;
    public Button button补货;

    public Button button超市_问号;
    public Button button装修_问号;
    public Button button规模_问号;
    public Button button仓库_问号;
    public Button button营销_问号;
    public Button button补货_问号;

    public int 超市;
    public int 装修;
    public int 规模;
    public int 仓库;
    public int 营销;
    public int 补货;

    /// <summary>
    /// Cash and price cached by 升级Panel显示; OnButton现金解锁 checks and deducts using these values and
    /// does not re-read the labels first.
    /// </summary>
    double 总资金;
    int 升级所需资金;

    /// <summary>
    /// Key of the stat last chosen for upgrade. OnButton升级 sets it, and 升级Panel显示 and 现金解锁逻辑 read
    /// it, so it must be set before either runs.
    /// </summary>
    public string 当前谁点击的;

    private void Awake()
    {
        Init控件();
        等级读取();
    }

    private void Init控件()
    {
        // Each lambda passes the name of the button's parent object, so those parents must be
        // named exactly as the six keys compared below (超市, 装修, 规模, 仓库, 营销, 补货); any other name
        // matches no branch.
        button超市.onClick.AddListener(() =>
        {
            OnButton升级(button超市.transform.parent.name);
        });
        button装修.onClick.AddListener(() =>
        {
            OnButton升级(button装修.transform.parent.name);
        });
        button规模.onClick.AddListener(() =>
        {
            OnButton升级(button规模.transform.parent.name);
        });
        button仓库.onClick.AddListener(() =>
        {
            OnButton升级(button仓库.transform.parent.name);
        });
        button营销.onClick.AddListener(() =>
        {
            OnButton升级(button营销.transform.parent.name);
        });
        button补货.onClick.AddListener(() =>
        {
            OnButton升级(button补货.transform.parent.name);
        });
        button超市_问号.onClick.AddListener(() =>
        {
            OnButton问号(button超市_问号.transform.parent.name);
        });
        button装修_问号.onClick.AddListener(() =>
        {
            OnButton问号(button装修_问号.transform.parent.name);
        });
        button规模_问号.onClick.AddListener(() =>
        {
            OnButton问号(button规模_问号.transform.parent.name);
        });
        button仓库_问号.onClick.AddListener(() =>
        {
            OnButton问号(button仓库_问号.transform.parent.name);
        });
        button营销_问号.onClick.AddListener(() =>
        {
            OnButton问号(button营销_问号.transform.parent.name);
        });
        button补货_问号.onClick.AddListener(() =>
        {
            OnButton问号(button补货_问号.transform.parent.name);
        });
        button现金解锁.onClick.AddListener(OnButton现金解锁);
    }

    private void OnButton升级(string tempName)
    {
        当前谁点击的 = tempName;
        升级Panel显示();
        panel升级.SetActive(true);
    }

    private void OnButton问号(string tempName)
    {
        问号Panel显示(tempName);
        panel问号.SetActive(true);
    }

    private void 问号Panel显示(string tempName)
    {
        // An unmatched name leaves content at the text last shown, since no branch resets it.
        if(tempName == "超市")
        {
            content = "提升顾客最大进店数";
        }
        if (tempName == "装修")
        {
            content = "提升顾客购买商品最大量";
        }
        if (tempName == "规模")
        {
            content = "提升货架最大数量";
        }
        if (tempName == "仓库")
        {
            content = "提升商品最大库存";
        }
        if (tempName == "营销")
        {
            content = "提升商品最大售价";
        }
        if (tempName == "补货")
        {
            content = "提升商品补货速度";
        }
        text内容.text = content;
    }

    private void 升级Panel显示()
    {
        // Reset so that an unmatched key prices the upgrade at 0 and does not keep the previous
        // price.
        升级所需资金 = 0;

        // The cash label is where funds are read from; its text must parse as a double or this
        // throws.
        总资金 = double.Parse(text资金.text);

        // Cost grows linearly with the current level: 超市 at level 3 costs 3 × 300 = 900, and 营销 at
        // its default level 0 costs 0.
        if (当前谁点击的 == "超市")
        {
            升级所需资金 = 超市 * 300;
        }
        if (当前谁点击的 == "装修")
        {
            升级所需资金 = 装修 * 300;
        }
        if (当前谁点击的 == "规模")
        {
            升级所需资金 = 规模 * 300;
        }
        if (当前谁点击的 == "仓库")
        {
            升级所需资金 = 仓库 * 300;
        }
        if (当前谁点击的 == "营销")
        {
            升级所需资金 = 营销 * 300;
        }
        if (当前谁点击的 == "补货")
        {
            升级所需资金 = 补货 * 300;
        }

        text升级所需资金.text = "¥:" + 升级所需资金;

        // When funds fall short, the unlock button is disabled and the caption on its child named
        // Text changes.
        if (总资金 < 升级所需资金)
        {
            button现金解锁.transform.Find("Text").GetComponent<Text>().text = "现金不足";
            button现金解锁.interactable = false;
        }
        else
        {
            button现金解锁.transform.Find("Text").GetComponent<Text>().text = "现金解锁";
            button现金解锁.interactable = true;
        }
    }

    private void OnButton现金解锁()
    {
        // Example: cash 1000 and 超市 at level 3 cost 900; after the unlock the level is 4, the cash
        // label shows 100, and the refresh below prices the next step at 1200 and shows 现金不足.
        if (总资金 >= 升级所需资金)
        {
            现金解锁逻辑();
            // Only the levels are written to the file; the deducted cash is only put back into the
            // label.
            等级存储();

            总资金 -= 升级所需资金;

            text资金.text = 总资金 + "";

            // Re-prices with the new level and re-reads the updated cash label, refreshing the
            // panel even though 现金解锁逻辑 has just hidden it.
            升级Panel显示();

            AudioManager._Instance.audio升级音乐.Play();
        }

    }

    public void 现金解锁逻辑()
    {
        if (当前谁点击的 == "超市")
        {
            超市++;
            text超市.text = 超市 + "";
        }
        if (当前谁点击的 == "装修")
        {
            装修++;
            text装修.text = 装修 + "";
        }
        if (当前谁点击的 == "规模")
        {
            规模++;
            text规模.text = 规模 + "";
            // Raising scale also tells the market panel to unlock shelf rows; that panel reads its
            // own scale label to decide how many.
            panel超市.超市规模解锁();
        }
        if (当前谁点击的 == "仓库")
        {
            仓库++;
            text仓库.text = 仓库 + "";
        }
        if (当前谁点击的 == "营销")
        {
            营销++;
            text营销.text = 营销 + "";
        }
        if (当前谁点击的 == "补货")
        {
            补货++;
            text补货.text = 补货 + "";
        }

        panel升级.SetActive(false);
        // Runs after the increment so that a level reaching 100 is clamped and its upgrade button
        // is hidden.
        等级控制();
    }

    /// <summary>
    /// Clamps each level to at most 100 and hides the upgrade button of each stat at the cap;
    /// buttons below the cap are not re-shown here.
    /// </summary>
    public void 等级控制()
    {
        if (超市 >= 100)
        {
            超市 = 100;
            button超市.gameObject.SetActive(false);
        }
        if (装修 >= 100)
        {
            装修 = 100;
            button装修.gameObject.SetActive(false);
        }
        if (规模 >= 100)
        {
            规模 = 100;
            button规模.gameObject.SetActive(false);
        }
        if (仓库 >= 100)
        {
            仓库 = 100;
            button仓库.gameObject.SetActive(false);
        }
        if (营销 >= 100)
        {
            营销 = 100;
            button营销.gameObject.SetActive(false);
        }
        if (补货 >= 100)
        {
            补货 = 100;
            button补货.gameObject.SetActive(false);
        }
    }

    #region 数据操作
    /// <summary>
    /// Holds the parsed save entries; only index 0 is read, and 等级存储 clears it to a single entry
    /// before writing.
    /// </summary>
    List<Data超市等级> list超市等级 = new List<Data超市等级>();

    public void 等级读取()
    {
        if (File.Exists(Application.persistentDataPath + "/超市等级.txt"))
        {
            JsonData jsonData = JsonMapper.ToObject(File.ReadAllText(Application.persistentDataPath + "/超市等级.txt"));

            for (int i = 0; i < jsonData.Count; i++)
            {
                Data超市等级 data = JsonMapper.ToObject<Data超市等级>(Regex.Unescape(jsonData[i].ToJson()));
                list超市等级.Add(data);
            }

            // Needs at least one entry; the first entry supplies all six levels.
            超市 = list超市等级[0].超市;
            装修 = list超市等级[0].装修;
            规模 = list超市等级[0].规模;
            仓库 = list超市等级[0].仓库;
            营销 = list超市等级[0].营销;
            补货 = list超市等级[0].补货;

            等级控制();
        }
        else
        {
            // Starting levels used when no save file exists yet.
            超市 = 1;
            装修 = 1;
            规模 = 5;
            仓库 = 2;
            营销 = 0;
            补货 = 1;
        }
        // Both branches end by showing the current levels in their labels.
        text超市.text = 超市 + "";
        text装修.text = 装修 + "";
        text规模.text = 规模 + "";
        text仓库.text = 仓库 + "";
        text营销.text = 营销 + "";
        text补货.text = 补货 + "";
    }

    public void 等级存储()
    {
        Data超市等级 data = new Data超市等级(超市, 装修, 规模, 仓库, 营销, 补货);

        list超市等级.Clear();
        list超市等级.Add(data);

        string json = Regex.Unescape(JsonMapper.ToJson(list超市等级));
        // CreateText creates or overwrites the file, so each save replaces the previous one with a
        // one-element array.
        StreamWriter sw = File.CreateText(Application.persistentDataPath + "/超市等级.txt");
        sw.Write(json);
        sw.Close();
    }
    #endregion

}
