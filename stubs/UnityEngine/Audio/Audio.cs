// Stand-in for the namespace UnityEngine.Audio, which ustawienia imports and calls nothing from.
namespace UnityEngine.Audio
{
    internal static class Imported { }
}
