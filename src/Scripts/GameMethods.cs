using UnityEngine;

namespace Brirovex
{
    /// <summary>
    /// Static helpers shared by the scenes.
    /// </summary>
    public static class GameMethods
    {
        public static Color GetBlueThemeColor()
        {
            return new Color(0f, 0.6f, 1f, 1f);
        }
    }
}
