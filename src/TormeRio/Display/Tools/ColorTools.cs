/*
 * Converts MColor values to System.Drawing colours and blends two colours channel by channel, with
 * one version for each colour type.
 */
using PribenoCore.Display.Dto;

namespace TormeRio.Display.Tools
{
    public static class ColorTools
    {

        public static System.Drawing.Color ToDrawingColor(this MColor color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Linear blend: percent 0 gives source and 1 gives target, and keeping percent within 0..1
        /// keeps each channel within a byte. The cast truncates, so R going from 0 to 255 at 0.5
        /// gives 127, and alpha is always 255.
        /// </summary>
        public static System.Drawing.Color Interpolate(System.Drawing.Color source, System.Drawing.Color target, double percent)
        {
            byte r = (byte)(source.R + (target.R - source.R) * percent);
            byte g = (byte)(source.G + (target.G - source.G) * percent);
            byte b = (byte)(source.B + (target.B - source.B) * percent);
            return System.Drawing.Color.FromArgb(255, r, g, b);
        }

        public static MColor Interpolate(MColor source, MColor target, double percent)
        {
            byte r = (byte)(source.R + (target.R - source.R) * percent);
            byte g = (byte)(source.G + (target.G - source.G) * percent);
            byte b = (byte)(source.B + (target.B - source.B) * percent);
            return new MColor(255, r, g, b);
        }
    }
}
