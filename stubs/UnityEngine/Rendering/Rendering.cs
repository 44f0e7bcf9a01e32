// Stand-in for the namespace UnityEngine.Rendering, which ustawienia imports and calls nothing from.
namespace UnityEngine.Rendering
{
    internal static class Imported { }
}
