/*
 * Lets the player pick one of seven interface styles with toggles. A style is applied by giving
 * every registered Image the same sprite. Each toggle's listener reports the toggle's GameObject
 * name, which OnToggle界面风格 maps to a listSprite index. That index is saved to PlayerPrefs and
 * restored at start by turning the matching toggle on, which fires the same listener.
 */
using System.Collections.Generic;    
using UnityEngine;   
using UnityEngine.UI;

public class 界面风格Panel : MonoBehaviour   
{             
    public List<Toggle> listToggle = new List<Toggle>();
    public List<Sprite> listSprite = new List<Sprite>(); 
    public List<Image> list主界面 = new List<Image>();
    public List<Image> list超市界面 = new List<Image>();
    public List<Image> list镁团界面 = new List<Image>();
    public List<Image> list饿么界面 = new List<Image>();
    
    void Start()
    {
        for (int i = 0; i < listToggle.Count; i++)
        {
            // Copied into a local before the lambda so each listener captures its own toggle's
            // name.
            string tempName = listToggle[i].name;
            listToggle[i].onValueChanged.AddListener((bool boo) => {
                OnToggle界面风格(boo,tempName);
            });            
        }  

        if(PlayerPrefs.HasKey("界面风格"))
        {
            int index = PlayerPrefs.GetInt("界面风格");
            // listToggle must be ordered to match the name-to-index mapping below; setting isOn
            // fires onValueChanged only when the value actually changes.
            listToggle[index].isOn = true;
        }    
    }

    /// <summary>
    /// The on/off value isn't checked, so a toggle being switched off also applies its own style.
    /// </summary>
    void OnToggle界面风格(bool boo, string tempName)
    {
        if(tempName == "可爱澄")
        {
            界面风格切换(0);
        }

        if(tempName == "冷艳紫")
        {
            界面风格切换(1);
        }

        if(tempName == "清新绿")
        {
            界面风格切换(2);
        }

        if(tempName == "热情红")
        {
            界面风格切换(3);
        }

        if(tempName == "经典蓝")
        {
            界面风格切换(4);
        }

        if(tempName == "通用黄")
        {
            界面风格切换(5);
        }

        if(tempName == "护眼灰")
        {
            界面风格切换(6);
        }
    }

    /// <summary>
    /// index must be within listSprite.
    /// </summary>
    public void 界面风格切换(int index)
    {
        PlayerPrefs.SetInt("界面风格",index);
        PlayerPrefs.Save();
        for (int i = 0; i < list主界面.Count; i++)
        {
            list主界面[i].sprite = listSprite[index];
        }
        for (int i = 0; i < list超市界面.Count; i++)
        {
            list超市界面[i].sprite = listSprite[index];
        }
        for (int i = 0; i < list镁团界面.Count; i++)
        {
            list镁团界面[i].sprite = listSprite[index];
        }
        for (int i = 0; i < list饿么界面.Count; i++)
        {
            list饿么界面[i].sprite = listSprite[index];
        }
    }
}
