/*
 * Keeps one AudioManager reachable through _Instance and drives its AudioSources. The three
 * sliders set the volume of the background, audio按键音 and audio镁团外卖 sources. 背景音乐 and 镁团外卖来新订单啦
 * swap which of the background and audio镁团外卖 sources is playing. Other controllers reach it
 * through _Instance to play audio按键音 on clicks.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
    public static AudioManager _Instance;
    public AudioSource audioGame背景音乐;
    public AudioSource audio按键音;
    public AudioSource audio镁团外卖;
    public AudioSource audio升级音乐;
    public AudioClip clip背景音乐;
    public AudioClip clip镁团经典_新订单;

    [Header("音量相关")] public Slider slider背景音乐;
    public Slider slider按键音;
    public Slider slider镁团音乐;
    

    void Awake()
    {
        // The first instance to wake becomes _Instance, and any later copy destroys its whole
        // GameObject.
        if (_Instance == null)
        {
            _Instance = this;

            return;
        }

        Destroy(this.gameObject);
    }


    // Start is called before the first frame update
    void Start()
    {
        //设置音量
        slider背景音乐.onValueChanged.AddListener(OnSlider背景音乐);
        slider按键音.onValueChanged.AddListener(OnSlider按键音);
        slider镁团音乐.onValueChanged.AddListener(OnSlider镁团音乐);

        // The listeners are added first so these assignments reach them. The direct volume lines
        // below still cover a slider that already sat at 0.1, since that raises no change event.
        slider背景音乐.value = 0.1f;
        slider按键音.value = 0.1f;
        slider镁团音乐.value = 0.1f;
        
        audioGame背景音乐.volume = slider背景音乐.value;
        audio按键音.volume = slider按键音.value;
        audio镁团外卖.volume = slider镁团音乐.value;
    }


    public void 背景音乐()
    {
        audio镁团外卖.Stop();
        audioGame背景音乐.Play();
    }

    public void 镁团外卖来新订单啦()
    {
        audio镁团外卖.clip = clip镁团经典_新订单;
        audio镁团外卖.Play();
        audioGame背景音乐.Stop();
    }

    private void OnSlider背景音乐(float value)
    {
        audioGame背景音乐.volume = slider背景音乐.value;
    }

    private void OnSlider按键音(float value)
    {
        audio按键音.volume = slider按键音.value;
    }

    private void OnSlider镁团音乐(float value)
    {
        audio镁团外卖.volume = slider镁团音乐.value;

    }




    
    
}
