/*
 * Runs the in-game clock and its save file. Update adds real seconds to a minute counter, so one
 * real second is one game minute. Minutes carry into hours, hours into days (which reset daily
 * sales), days into 30-day months and months into years, and each Text is refreshed as its unit
 * rolls over. A coroutine relabels the peak-period Text once a second from the hour. 日期读取 restores
 * date, funds and shop name from 日期.txt at start, and 日期存储 writes them back encrypted.
 */
using UnityEngine; 
using UnityEngine.UI;
using System.Collections; 
using System.Collections.Generic; 
using System.IO;
using LitJson;
using System.Text.RegularExpressions;

public class DateManager : MonoBehaviour   
{    
    /// <summary>
    /// The first instance to reach Awake keeps this reference; any later one destroys its own
    /// GameObject.
    /// </summary>
    public static DateManager Date;   
    public 超市Panel panel超市;
    public InputField input超市名字;
    public Text text资金;
    public Text text高峰;
    public Text textYear;
    public Text textMouth;
    public Text textDay;
    public Text textHour;
    public Text textMinute;

    private double 资金;
    private string 超市名字;

    private int year;
    private int mouth;
    private int day;
    private int hour;
    private float minute;

    void Awake()
    {
        if(Date == null)
        {
            Date = this;
        }
        else{
            Destroy(gameObject);
        } 
    }    
 
    void Start()    
    {  
        // The coroutine starts first, but its first check waits one second, by which time 日期读取 has
        // set hour.
        StartCoroutine(判断高峰期()); 
        日期读取();  
    }              
    
    void Update()   
    {
        // minute stays a float so that fractions of a frame accumulate.
        minute += Time.deltaTime;
        textMinute.text = "" + (int)minute;
        // Example: 59.98 plus a 0.03 frame gives 60.01, truncated to 60, so the counter resets to
        // 0 and the 0.01 remainder is dropped.
        if((int)minute > 59)
        {
            minute = 0;
            hour++;
            textHour.text = "" + hour;
        }

        // At day rollover every stocked item's 销量 and 利润 and 超市Manager's four totals are zeroed,
        // then the shop panel is rebuilt and refreshed so the reset shows.
        if(hour > 23)
        {
            hour = 0;
            day++;
            foreach (var item in DataManager.Data.list超市商品)
            {
                item.销量 = 0;
                item.利润 = 0;
            }

            超市Manager.单例.总客流 = 0;
            超市Manager.单例.总销量 = 0;
            超市Manager.单例.总流水 = 0;
            超市Manager.单例.总利润_统计 = 0;

            panel超市.Init超市商品界面();
            panel超市.刷新超市商品界面();

            textHour.text = "" + hour;
            textDay.text = "" + day;
        }

        // Every month counts as 30 days, so day 31 becomes day 1 of the next month.
        if(day > 30)
        {
            day = 1;
            mouth++;
            textDay.text = "" + day;
            textMouth.text = "" + mouth;
        }

        if(mouth > 12)
        {
            mouth = 1;
            year++;
            textMouth.text = "" + mouth;
            textYear.text = "" + year;
        }
    }

    IEnumerator 判断高峰期()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // 正常 is set first and each matching range overrides it; the ranges don't overlap, so
            // at most one applies.
            text高峰.text = "正常";
            text高峰.color = Color.green;
            if(hour >= 10 && hour <= 13)
            {
                text高峰.text = "午高峰";
                text高峰.color = Color.red;
            }
            if(hour >= 17 && hour <= 19)
            {
                text高峰.text = "晚高峰";
                text高峰.color = Color.red;
            }
            if(hour >= 21 && hour <= 23)
            {
                text高峰.text = "夜高峰";
                text高峰.color = Color.red;
            }
        }
    }

    List<Data日期> list日期 = new List<Data日期>();

    /// <summary>
    /// Defaults come first (资金 1000, start of 2021, no name), so a missing file still leaves a
    /// usable clock.
    /// </summary>
    void 日期读取()
    {
        资金 = 1000;
        超市名字 = null;
        year = 2021;
        mouth = 1;
        day = 1;
        hour = 0;
        minute = 0;
        
        string crUrlTemp = Application.persistentDataPath + "/日期.txt";
            if(File.Exists(crUrlTemp))   
        {             
            string str = File.ReadAllText(crUrlTemp);
            JsonData j = null;
            // The 加密 key decides whether the file text is decrypted; without the key it is parsed
            // as plain JSON.
            if(PlayerPrefs.HasKey("加密"))
            {
                j = JsonMapper.ToObject(GameManager.Instance.解密(str, GameManager.Instance.密码));
            }
            else{
                j = JsonMapper.ToObject(str);
            }
            // Every element is parsed but only the first is used; an empty array makes list日期[0]
            // throw.
            for (int i = 0; i < j.Count; i++)
            {
                Data日期 crTemp = JsonMapper.ToObject<Data日期>(j[i].ToJson());
                list日期.Add(crTemp);
            }

            资金 = list日期[0].资金;
            超市名字 = list日期[0].超市名字;
            year = list日期[0].Year;
            mouth = list日期[0].Mouth;
            day = list日期[0].Day;
            hour = list日期[0].Hour;
            minute = list日期[0].Minute;
            
        }

        text资金.text = "" + 资金;
        input超市名字.text = 超市名字;
        textMinute.text = "" + (int)minute;
        textHour.text = "" + hour;
        textDay.text = "" + day;
        textMouth.text = "" + mouth;
        textYear.text = "" + year;
    }

    public void 日期存储()
    {
        // Funds are read back from text资金, so the displayed text must parse as a double.
        资金 = double.Parse(text资金.text);
        超市名字 = input超市名字.text;
        Data日期 crTemp = new Data日期(year, mouth, day, hour, (int)minute, 资金, 超市名字);
        
        // Clearing first keeps the file a single-element array, which is what the [0] reads in
        // 日期读取 expect.
        list日期.Clear();
        list日期.Add(crTemp);
        string str = JsonMapper.ToJson(list日期);
        string str2 = GameManager.Instance.加密(str, GameManager.Instance.密码);
        // Records that the file is now encrypted, so the next 日期读取 decrypts it.
        PlayerPrefs.SetString("加密", "已加密");
        PlayerPrefs.Save();
        StreamWriter streamWriter = File.CreateText((Application.persistentDataPath + "/日期.txt"));
        streamWriter.Write(str2);
        streamWriter.Close();
    }
} 
