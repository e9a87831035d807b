using System.Drawing;

namespace JMControls
{
    /// <summary>
    /// Shades of a base colour: each channel is moved by its offset and kept within 0-255.
    /// </summary>
    public static class ColorClass
    {
        public static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            return Color.FromArgb(Clamp(colorBase.A + a), Clamp(colorBase.R + r), Clamp(colorBase.G + g), Clamp(colorBase.B + b));
        }

        private static int Clamp(int value)
        {
            return value < 0 ? 0 : (value > 255 ? 255 : value);
        }
    }
}
