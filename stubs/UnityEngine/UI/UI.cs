// Stand-in for Unity's UI components, not Unity itself: Image, and Slider and Toggle, whose
// onValueChanged (wired by the scene, as the inspector does) runs when the value changes.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);

        public override string ToString() => FormattableString.Invariant($"image {sprite} alpha {color.a:0.00}").Replace("  ", " ");
    }

    /// <summary>The value that Slider, Toggle and TMP_Dropdown keep, and its onValueChanged.</summary>
    public class ValueControl<T> : Component
    {
        protected T current;
        public Action onValueChanged;

        protected void Change(T value)
        {
            if (EqualityComparer<T>.Default.Equals(current, value))
                return;
            current = value;
            onValueChanged?.Invoke();
        }
    }

    public class Slider : ValueControl<float>
    {
        public float value { get => current; set => Change(value); }

        public override string ToString() => FormattableString.Invariant($"value {current}");
    }

    public class Toggle : ValueControl<bool>
    {
        public bool isOn { get => current; set => Change(value); }

        public override string ToString() => current ? "on" : "off";
    }
}
