using System;

namespace PribenoCore.Display.Dto
{
    public class BaseCabinet
    {
        public string Name { get; set; }
        public double Width { get; set; } // mm
        public double Height { get; set; } // mm
        public double PitchH { get; set; } // pas horizontal (mm)
        public double PitchV { get; set; } // pas vertical (mm)

        /// <summary>
        /// Floor drops partial pixels: 500 / 2.6 = 192.3 gives 192.
        /// </summary>
        public double HorizontalResolution => Math.Floor(Width / PitchH); // pixels en largeur
        public double VerticalResolution => Math.Floor(Height / PitchV); // pixels en hauteur
    }
}
