using System;
using System.Drawing;

namespace JMControls
{
    /// <summary>
    /// 颜色计算
    /// </summary>
    public static class ColorClass
    {
        /// <summary>
        /// 在颜色的各通道上加上偏移,结果限制在0-255
        /// </summary>
        public static Color GetColor(Color color, int a, int r, int g, int b)
        {
            return Color.FromArgb(Clamp(color.A + a), Clamp(color.R + r), Clamp(color.G + g), Clamp(color.B + b));
        }

        private static int Clamp(int v)
        {
            return Math.Max(0, Math.Min(255, v));
        }
    }
}
