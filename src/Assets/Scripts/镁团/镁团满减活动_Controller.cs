/*
 * Edits a threshold and discount pair with plus and minus buttons. Both values stay whole and
 * non-negative, and the discount never exceeds the threshold.
 */
using UnityEngine;
using UnityEngine.UI;

public class 镁团满减活动_Controller : MonoBehaviour
{
    public Text text满多少;
    public Text text减多少;
    public Button button满_加;
    public Button button满_减;
    public Button button减_加;
    public Button button减_减;

    int 满多少;
    int 减多少;

    private void Start()
    {
        // The parent object's name selects which value changes, and the button's own name selects
        // the direction.
        button满_加.onClick.AddListener(() => OnButtonClick(button满_加.transform.parent.name, button满_加.name));
        button满_减.onClick.AddListener(() => OnButtonClick(button满_减.transform.parent.name, button满_减.name));
        button减_加.onClick.AddListener(() => OnButtonClick(button减_加.transform.parent.name, button减_加.name));
        button减_减.onClick.AddListener(() => OnButtonClick(button减_减.transform.parent.name, button减_减.name));
    }

    private void OnButtonClick(string parentName, string selfName)
    {
        // Both values are re-read from the texts on each click, so the texts are the only state.
        满多少 = int.Parse(text满多少.text);
        减多少 = int.Parse(text减多少.text);
        if (parentName == "满多少")
        {
            if (selfName == "加") 满多少 ++;
            if (selfName == "减") 满多少 --;
            if (满多少 < 0) 满多少 = 0;
            // Lowering the threshold below the discount pulls the discount down too. For example,
            // 10 and 10 with minus on the threshold gives 9 and 9.
            if (减多少 > 满多少) text减多少.text = 满多少 + "";
            text满多少.text = 满多少 + "";
        }
        if (parentName == "减多少")
        {
            if (selfName == "加") 减多少 ++;
            if (selfName == "减") 减多少 --;
            if (减多少 < 0) 减多少 = 0;
            if (减多少 > 满多少) 减多少 = 满多少;
            text减多少.text = 减多少 + "";
        }
    }
}
