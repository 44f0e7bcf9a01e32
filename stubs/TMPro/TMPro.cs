// Stand-in for TextMeshPro, not the package: text components that keep their text, and a dropdown
// whose onValueChanged (wired by the scene, as the inspector does) runs when the value changes.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Text : Component
    {
        public string text = "";

        public override string ToString() => "\"" + text.Replace("\n", "\\n") + "\"";
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_Dropdown : ValueControl<int>
    {
        public int value { get => current; set => Change(value); }

        public override string ToString() => "option " + current;
    }
}
