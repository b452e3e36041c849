// Stand-in of the Unity engine: events and the UI components (Text, Image, Button, Slider), as far
// as the game's scripts use them.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray()) call();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        /// <summary>Called by a press, which the start makes while the button is active and interactable.</summary>
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        float minimum, maximum = 1f, current;

        public SliderEvent onValueChanged { get; } = new SliderEvent();

        public float minValue { get { return minimum; } set { minimum = value; Set(current); } }
        public float maxValue { get { return maximum; } set { maximum = value; Set(current); } }

        /// <summary>Kept between minValue and maxValue; a change calls onValueChanged.</summary>
        public float value { get { return current; } set { Set(value); } }

        /// <summary>
        /// This stub's Slider has no wholeNumbers, so a value is never rounded; Unity's Slider
        /// rounds when wholeNumbers is set.
        /// </summary>
        void Set(float input)
        {
            float next = input < minimum ? minimum : input > maximum ? maximum : input;
            if (next == current) return;
            current = next;
            onValueChanged.Invoke(current);
        }
    }
}
