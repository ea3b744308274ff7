// Stand-in for Unity's UI and event system (not Unity): the components the game's scripts use hold
// their values and fire their events; nothing is drawn or laid out.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke() { foreach (UnityAction l in listeners.ToArray()) l(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
    public class BaseEventData { }
    public class PointerEventData : BaseEventData { }
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public Material material;
        public bool raycastTarget = true;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        string content = "";
        public string text { get { return content; } set { content = value ?? ""; } }
        public Font font;
        public int fontSize = 14;
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public bool preserveAspect;
        public float fillAmount = 1f;
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
        public static ColorBlock defaultColorBlock
        {
            // All four states are white and fadeDuration is 0, unlike Unity's default block, which
            // darkens the highlighted, pressed and disabled colours and fades over a short time.
            get { return new ColorBlock { normalColor = Color.white, highlightedColor = Color.white, pressedColor = Color.white, disabledColor = Color.white, colorMultiplier = 1 }; }
        }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public ColorBlock colors = ColorBlock.defaultColorBlock;
        public Graphic targetGraphic;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        internal override Component CloneFor(GameObject owner)
        {
            Button b = (Button)base.CloneFor(owner);
            // The clone starts with no listeners at all, while Unity's Instantiate keeps the
            // listeners set in the inspector and drops only those added with AddListener.
            b.onClick = new ButtonClickedEvent();
            return b;
        }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool on;
        public bool isOn
        {
            get { return on; }
            set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
        }
        internal override Component CloneFor(GameObject owner)
        {
            Toggle t = (Toggle)base.CloneFor(owner);
            t.onValueChanged = new ToggleEvent();
            return t;
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue, maxValue = 1;
        public bool wholeNumbers;
        float current;
        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers) v = Mathf.Round(v);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
        internal override Component CloneFor(GameObject owner)
        {
            Slider s = (Slider)base.CloneFor(owner);
            s.onValueChanged = new SliderEvent();
            return s;
        }
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text;
            public Sprite image;
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
        }
        public class DropdownEvent : UnityEvent<int> { }
        public DropdownEvent onValueChanged = new DropdownEvent();
        public List<OptionData> options = new List<OptionData>();
        public Text captionText;
        int current;
        public int value
        {
            get { return current; }
            set
            {
                // Any int is stored and announced, unlike Unity, which clamps the value to the
                // range of the options and ignores the set while there are no options.
                if (current == value) return;
                current = value;
                if (captionText != null && value >= 0 && value < options.Count) captionText.text = options[value].text;
                onValueChanged.Invoke(value);
            }
        }
        public void RefreshShownValue() { if (captionText != null && current < options.Count) captionText.text = options[current].text; }
        internal override Component CloneFor(GameObject owner)
        {
            Dropdown d = (Dropdown)base.CloneFor(owner);
            d.onValueChanged = new DropdownEvent();
            d.options = new List<OptionData>(options);
            return d;
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public SubmitEvent onEndEdit = new SubmitEvent();
        string content = "";
        public string text
        {
            get { return content; }
            set { string v = value ?? ""; if (v == content) return; content = v; onValueChanged.Invoke(v); }
        }
        internal override Component CloneFor(GameObject owner)
        {
            InputField f = (InputField)base.CloneFor(owner);
            f.onValueChanged = new OnChangeEvent();
            f.onEndEdit = new SubmitEvent();
            return f;
        }
    }

    public class ScrollRect : UIBehaviour
    {
        public float horizontalNormalizedPosition, verticalNormalizedPosition;
        public Vector2 velocity;
        public RectTransform content;
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
    }

    public class LayoutGroup : UIBehaviour
    {
        public RectOffset padding = new RectOffset();
        internal override Component CloneFor(GameObject owner)
        {
            LayoutGroup g = (LayoutGroup)base.CloneFor(owner);
            g.padding = new RectOffset { left = padding.left, right = padding.right, top = padding.top, bottom = padding.bottom };
            return g;
        }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize = new Vector2(100, 100);
        public Vector2 spacing;
    }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// The body is empty because nothing is laid out in this stub; Unity queues the rect to be
        /// rebuilt.
        /// </summary>
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }
}
