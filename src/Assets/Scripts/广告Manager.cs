/*
 * Shows rewarded ads through Together.TGSDK for two purposes: unlocking a style button and getting
 * a guaranteed order. Before showing an ad, the code stores which purpose it serves in 谁在看广告, and
 * the close callback 广告奖励 reads that value to decide the reward.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 广告Manager : MonoBehaviour
{
    public List<Button> list界面风格解锁 = new List<Button>();

    private string 奖励广告ID;
    public 镁团订单_Controller 镁团订单Controller;
    public GameObject panel保底订单;
    public Button button保底订单;
    public Button button保底订单确认;
    private string 谁在看广告;
    private Button buttonCurrent;

    private void Awake()
    {
        InitTGSDK();
    }

    void Start()
    {
        button保底订单确认.onClick.AddListener(OnButton保底订单确认);

        for (int i = 0; i < list界面风格解锁.Count; i++)
        {
            // Looks up, under the button's parent, a child with the button's own name; that Button
            // is the one made interactable after the ad. Declaring temp inside the loop gives each
            // listener its own copy.
            Button temp = list界面风格解锁[i].transform.parent.Find(list界面风格解锁[i].name).GetComponent<Button>();

            list界面风格解锁[i].onClick.AddListener(() => { OnButton界面风格确认(temp); });

        }
    }

    private void Update()
    {
        // Re-checked every frame: the guaranteed-order button is usable only while DataManager
        // holds at least 10 镁团 goods entries.
        if (DataManager._Instance.list镁团商品数据.Count>=10)
        {
            button保底订单.interactable = true;
        }
        else
        {
            button保底订单.interactable = false;
        }
    }

    /// <summary>
    /// 保底订单确认播放广告
    /// </summary>
    private void OnButton保底订单确认()
    {
        if (Together.TGSDK.CouldShowAd(奖励广告ID))
        {
            谁在看广告 = "保底订单";
            Together.TGSDK.ShowAd(奖励广告ID);
        }
    }

    /// <summary>
    /// 解锁界面风格
    /// </summary>
    private void OnButton界面风格确认(Button tempButton)
    {
        if (Together.TGSDK.CouldShowAd(奖励广告ID))
        {
            谁在看广告 = "界面风格";
            buttonCurrent = tempButton;
            Together.TGSDK.ShowAd(奖励广告ID);
        }
    }

    /// <summary>
    /// TG初始化
    /// </summary>
    private void InitTGSDK()
    {
        奖励广告ID = "YOUR_REWARD_AD_ID";
        Together.TGSDK.Initialize("YOUR_TGSDK_APP_ID");
        Together.TGSDK.PreloadAd();
        // Set here in Awake, before any button can start an ad.
        Together.TGSDK.AdCloseCallback = 广告奖励;
    }

    private void 广告奖励(string id, string name, bool isLook)
    {
        // A reward is given only for this ad ID and only when isLook is true; otherwise nothing
        // changes.
        if (id == 奖励广告ID && isLook)
        {
            if (谁在看广告 == "保底订单")
            {
                panel保底订单.SetActive(false);
                镁团订单Controller.保底订单数据();
            }
            if (谁在看广告 == "界面风格")
            {
                buttonCurrent.interactable = true;
            }
        }
    }
}
