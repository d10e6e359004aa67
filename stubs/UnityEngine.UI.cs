// Unity UI 和事件的替身（stand-in）：只有游戏脚本调用的成员，照 Unity 的行为。
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    /// <summary>
    /// Events, Text, Image, Toggle with group rules, Slider and InputField with only the members
    /// the game uses.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke() { foreach (var call in calls.ToList()) call(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0) { foreach (var call in calls.ToList()) call(arg0); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.black;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition = 1;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        protected bool Clickable => gameObject.activeInHierarchy && interactable;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick = new UnityEvent();

        // 玩家点击：按钮激活且可交互时才响应
        public void OnPointerClick()
        {
            if (Clickable) onClick.Invoke();
        }
    }

    public class Toggle : Selectable
    {
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
        bool on;
        ToggleGroup toggleGroup;

        public ToggleGroup group
        {
            get => toggleGroup;
            set
            {
                toggleGroup?.toggles.Remove(this);
                toggleGroup = value;
                value?.toggles.Add(this);
                if (on) value?.NotifyToggleOn(this);
            }
        }

        // 只在值改变时触发；组里总留一个开着
        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (toggleGroup != null && toggleGroup.gameObject.activeInHierarchy && gameObject.activeInHierarchy &&
                    (on || (!toggleGroup.toggles.Any(t => t.on) && !toggleGroup.allowSwitchOff)))
                {
                    on = true;
                    toggleGroup.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(on);
            }
        }

        public void OnPointerClick()
        {
            if (Clickable) isOn = !isOn;
        }

        internal override void OnCloned()
        {
            var g = toggleGroup;
            toggleGroup = null;
            group = g;
        }
    }

    public class ToggleGroup : Behaviour
    {
        public bool allowSwitchOff;
        internal List<Toggle> toggles = new List<Toggle>();

        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (var t in toggles.ToList()) if (t != toggle) t.isOn = false;
        }

        internal override void OnCloned() => toggles = new List<Toggle>();
    }

    public class Slider : Selectable
    {
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();
        float current;

        public float value
        {
            get => current;
            set
            {
                // Clamps to a fixed 0 to 1 range, whereas Unity's Slider clamps to its minValue
                // and maxValue, which this stub lacks.
                float v = System.Math.Clamp(value, 0f, 1f);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable
    {
        /// <summary>
        /// A plain field. Setting it fires nothing, whereas Unity's InputField raises
        /// onValueChanged when its text is set.
        /// </summary>
        public string text = "";
    }
}
