using System.Globalization;
using UnityEngine;

namespace LanlaVan.Utils
{
    public static class ColorUtils
    {
        /// <summary>
        /// "RRGGBB" or "RRGGBBAA" (a leading '#' is allowed) to a colour.
        /// </summary>
        public static Color HexToColor(string hex)
        {
            hex = hex.TrimStart('#');
            byte r = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
            byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
            byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
            byte a = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
            return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
        }

        /// <summary>
        /// Opaque random colour whose channels lie between min and 255.
        /// </summary>
        public static Color RandomColor(int min)
        {
            return new Color(Random.Range(min, 256) / 255f, Random.Range(min, 256) / 255f, Random.Range(min, 256) / 255f, 1f);
        }
    }
}
