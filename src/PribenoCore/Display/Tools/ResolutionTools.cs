/*
 * Names a pixel size by looking it up in a fixed list of six common resolutions.
 */
using System;
using PribenoCore.Display.Dto;

namespace PribenoCore.Display.Tools
{
    public static class ResolutionTools
    {
        private static readonly Resolution[] Resolutions =
        {
            new Resolution(1280, 720, "HD 720p"),
            new Resolution(1920, 1080, "Full HD 1080p"),
            new Resolution(2560, 1440, "QHD 1440p"),
            new Resolution(3840, 2160, "4K UHD"),
            new Resolution(4096, 2160, "4K DCI"),
            new Resolution(7680, 4320, "8K UHD")
        };

        // Format standard de cette taille exacte en pixels, sinon null
        public static Resolution GetResolution(double width, double height)
        {
            // Doubles are compared exactly, so 1920.0 x 1080.0 matches, while 1920 x 1152 gives
            // null.
            return Array.Find(Resolutions, r => r.Width == width && r.Height == height);
        }
    }
}
