// Stand-in for Unity's UI components, not Unity itself: Image, and Slider and Toggle, whose
// onValueChanged (wired by the scene, as the inspector does) runs when the value changes.
using System;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);

        public override string ToString() => FormattableString.Invariant($"image {sprite} alpha {color.a:0.00}").Replace("  ", " ");
    }

    public class Slider : Component
    {
        float current;
        public Action onValueChanged;

        public float value
        {
            get => current;
            set
            {
                if (current == value)
                    return;
                current = value;
                onValueChanged?.Invoke();
            }
        }

        public override string ToString() => FormattableString.Invariant($"value {current}");
    }

    public class Toggle : Component
    {
        bool on;
        public Action onValueChanged;

        public bool isOn
        {
            get => on;
            set
            {
                if (on == value)
                    return;
                on = value;
                onValueChanged?.Invoke();
            }
        }

        public override string ToString() => on ? "on" : "off";
    }
}
