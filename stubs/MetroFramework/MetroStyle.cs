// Stand-in for MetroFramework (MetroModernUI): colours and fonts behind the Metro style, theme, size and weight settings.
using System.Drawing;

namespace MetroFramework
{
    internal static class MetroStyle
    {
        public static Color StyleColor(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.Black: return Color.FromArgb(0, 0, 0);
                case MetroColorStyle.White: return Color.FromArgb(255, 255, 255);
                case MetroColorStyle.Silver: return Color.FromArgb(85, 85, 85);
                case MetroColorStyle.Green: return Color.FromArgb(0, 177, 89);
                default: return Color.FromArgb(0, 174, 219);
            }
        }

        public static Color Back(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(17, 17, 17) : Color.White;
        }

        public static Color Fore(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(170, 170, 170) : Color.Black;
        }

        /// <summary>Font of a Metro size (Small/Medium/Tall = 0/1/2) and weight (Light/Regular/Bold = 0/1/2).</summary>
        public static Font Font(int size, int weight)
        {
            float points = size == 0 ? 8.25f : size == 1 ? 9.75f : 12f;
            // The Light weight gives regular Segoe UI here, whereas MetroFramework draws Light
            // text in Segoe UI Light.
            FontStyle fs = weight == 2 ? FontStyle.Bold : FontStyle.Regular;
            return new Font("Segoe UI", points, fs, GraphicsUnit.Point);
        }
    }
}
