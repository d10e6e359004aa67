/*
 * Simulates a bid-promotion panel. A coroutine rerolls the area's market bid every 10 seconds, and
 * the player adjusts four bids with plus and minus buttons. The market range depends on whether 高峰
 * shows 正常. Player bids are clamped to 0–1 for the normal price and 0–3 for each of the three peak
 * slots. All values are kept only as text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class 镁团竞价推广_Controller : MonoBehaviour
{
    public Text text商圈出价;
    public Text text高峰;
    public Text text平常价;
    public Text text午高峰;
    public Text text晚高峰;
    public Text text夜高峰;
    public Button button平常价加;
    public Button button平常价减;
    public Button button午高峰加;
    public Button button午高峰减;
    public Button button晚高峰加;
    public Button button晚高峰减;
    public Button button夜高峰加;
    public Button button夜高峰减;

    private void Start()
    {
        // The button's parent name selects the slot and its own name selects the direction, so
        // scene names must match the strings in 玩家出价逻辑.
        button平常价加.onClick.AddListener(() => 玩家出价逻辑(button平常价加.transform.parent.name, button平常价加.name));
        button平常价减.onClick.AddListener(() => 玩家出价逻辑(button平常价减.transform.parent.name, button平常价减.name));
        button午高峰加.onClick.AddListener(() => 玩家出价逻辑(button午高峰加.transform.parent.name, button午高峰加.name));
        button午高峰减.onClick.AddListener(() => 玩家出价逻辑(button午高峰减.transform.parent.name, button午高峰减.name));
        button晚高峰加.onClick.AddListener(() => 玩家出价逻辑(button晚高峰加.transform.parent.name, button晚高峰加.name));
        button晚高峰减.onClick.AddListener(() => 玩家出价逻辑(button晚高峰减.transform.parent.name, button晚高峰减.name));
        button夜高峰加.onClick.AddListener(() => 玩家出价逻辑(button夜高峰加.transform.parent.name, button夜高峰加.name));
        button夜高峰减.onClick.AddListener(() => 玩家出价逻辑(button夜高峰减.transform.parent.name, button夜高峰减.name));
    }

    public IEnumerator 竞价推广商圈出价()
    {
        while (true)
        {
            yield return new WaitForSeconds(10);
            // Off-peak bids fall in 0.5–1 and peak bids in 2–3. Random.Range with floats includes
            // both ends, and rounding to one decimal can turn 0.96 into 1.
            if (text高峰.text == "正常")
            {
                float rand = Random.Range(0.5f, 1f);
                text商圈出价.text = System.Math.Round(rand, 1) + "";
            }
            else
            {
                float rand = Random.Range(2f, 3f);
                text商圈出价.text = System.Math.Round(rand, 1) + "";
            }
        }
    }

    private void 玩家出价逻辑(string parentName, string selfName)
    {
        if (parentName == "平常价")
        {
            // Each slot parses its text, steps by 0.1 and clamps the result. For example, 0.9 with
            // 加 gives 1.0, and another 加 stays at 1.
            float currentValue = float.Parse(text平常价.text);
            if (selfName == "加") currentValue += 0.1f;
            if (selfName == "减") currentValue -= 0.1f;
            if (currentValue < 0) currentValue = 0;
            if (currentValue > 1) currentValue = 1;
            text平常价.text = currentValue + "";
        }
        if (parentName == "午高峰")
        {
            float currentValue = float.Parse(text午高峰.text);
            if (selfName == "加") currentValue += 0.1f;
            if (selfName == "减") currentValue -= 0.1f;
            if (currentValue < 0) currentValue = 0;
            // The peak slots share the cap of 3, which is the top of the peak market range.
            if (currentValue > 3) currentValue = 3;
            text午高峰.text = currentValue + "";
        }
        if (parentName == "晚高峰")
        {
            float currentValue = float.Parse(text晚高峰.text);
            if (selfName == "加") currentValue += 0.1f;
            if (selfName == "减") currentValue -= 0.1f;
            if (currentValue < 0) currentValue = 0;
            if (currentValue > 3) currentValue = 3;
            text晚高峰.text = currentValue + "";
        }
        if (parentName == "夜高峰")
        {
            float currentValue = float.Parse(text夜高峰.text);
            if (selfName == "加") currentValue += 0.1f;
            if (selfName == "减") currentValue -= 0.1f;
            if (currentValue < 0) currentValue = 0;
            if (currentValue > 3) currentValue = 3;
            text夜高峰.text = currentValue + "";
        }
    }
}
