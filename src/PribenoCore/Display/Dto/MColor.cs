/*
 * Colour as alpha, red, green and blue bytes, given in that order; assignment copies this struct.
 */
namespace PribenoCore.Display.Dto
{
    public struct MColor
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public MColor(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }
    }
}
