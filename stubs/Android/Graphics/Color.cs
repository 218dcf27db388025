// Android 的替身：Android.Graphics.Color，工程用到的几个颜色和 Rgb。
using System.Collections.Generic;

namespace Android.Graphics
{
    /// <summary>
    /// ARGB 颜色
    /// </summary>
    public struct Color
    {
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        private static Color Named(uint argb, string name)
        {
            names[(int)argb] = name;
            return new Color((int)argb);
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color(unchecked((int)0xFF000000) | (red << 16) | (green << 8) | blue);
        }

        public static Color Transparent { get; } = Named(0x00000000, "Transparent");
        public static Color Gray { get; } = Named(0xFF808080, "Gray");
        public static Color DarkGray { get; } = Named(0xFFA9A9A9, "DarkGray");
        public static Color Red { get; } = Named(0xFFFF0000, "Red");
        public static Color Orange { get; } = Named(0xFFFFA500, "Orange");
        public static Color Green { get; } = Named(0xFF008000, "Green");
        public static Color Blue { get; } = Named(0xFF0000FF, "Blue");

        public override string ToString()
        {
            return names.TryGetValue(argb, out string name) ? name : "#" + argb.ToString("X8");
        }
    }
}
