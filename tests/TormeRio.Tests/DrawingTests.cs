/*
 * Draws a 5000 x 3000 mm wall through BuildIt, decodes the PNG bytes with System.Drawing and
 * checks single pixels: the gradient fill, the background outside the wall, unfilled cabinets with
 * the grid, and a supplied image drawn in. It also checks the ColorTools conversions.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PribenoCore.Display.Dto;
using TormeRio.Display.Builder;
using TormeRio.Display.Tools;
using Xunit;

namespace TormeRio.Tests
{
    public class DrawingTests
    {
        private static readonly MColor Back = new MColor(255, 10, 20, 30);
        private static readonly MColor Start = new MColor(255, 0, 200, 0);

        // Écran de 10 x 6 cabinets de 80 x 80 pixels sur une image de 800 x 600
        private static Bitmap Draw(bool gridEnabled, byte[] image)
        {
            BuilderDrawing builder = new BuilderDrawing
            {
                base_cabinet = new BaseCabinet { Width = 500, Height = 500, PitchH = 2.6, PitchV = 2.6 },
                canvas_width = 800,
                canvas_height = 600,
                backColor = Back,
                linesColor = new MColor(255, 255, 255, 255),
                gradient_start = Start,
                gradient_end = new MColor(255, 0, 0, 200),
                gridEnabled = gridEnabled,
                image = image
            };
            // Item1 holds the PNG bytes of the canvas.
            return new Bitmap(new MemoryStream(builder.BuildIt(5000, 3000).Item1));
        }

        private static void AssertColor(MColor expected, Color actual)
        {
            // Comparing ToArgb values ignores the name part of Color equality, so a known colour
            // and an equal ARGB one match.
            Assert.Equal(expected.ToDrawingColor().ToArgb(), actual.ToArgb());
        }

        [Fact]
        public void CabinetsAreFilledWithTheGradient()
        {
            using (Bitmap png = Draw(false, null))
            {
                Assert.Equal(new Size(800, 600), png.Size);
                // (40, 40) is the centre of the top-left cabinet and is expected to be exactly
                // gradient_start; six rows of 80 pixels end at y = 480, so (40, 540) lies below
                // the wall, on the background.
                AssertColor(Start, png.GetPixel(40, 40));
                AssertColor(Back, png.GetPixel(40, 540));
            }
        }

        [Fact]
        public void GridLeavesCabinetsUnfilled()
        {
            using (Bitmap png = Draw(true, null))
            {
                // With the grid enabled, the same centre keeps the background colour.
                AssertColor(Back, png.GetPixel(40, 40));
            }
        }

        [Fact]
        public void ImageShowsThroughCabinets()
        {
            byte[] red;
            // The red source has the wall's own pixel size, 1920 x 1152, and (120, 200) falls
            // inside the cabinet in the second column and third row.
            using (Bitmap source = new Bitmap(1920, 1152))
            using (Graphics gr = Graphics.FromImage(source))
            using (MemoryStream ms = new MemoryStream())
            {
                gr.Clear(Color.Red);
                source.Save(ms, ImageFormat.Png);
                red = ms.ToArray();
            }

            using (Bitmap png = Draw(false, red))
            {
                Assert.Equal(Color.Red.ToArgb(), png.GetPixel(120, 200).ToArgb());
            }
        }

        [Fact]
        public void ColorToolsInterpolateAndConvert()
        {
            MColor black = new MColor(255, 0, 0, 0);
            MColor white = new MColor(255, 200, 100, 50);

            // Halfway from black gives 200 / 2 = 100, 50 and 25, with alpha kept at 255; the Color
            // overload must agree.
            MColor mid = ColorTools.Interpolate(black, white, 0.5);
            Assert.Equal(new MColor(255, 100, 50, 25), mid);
            Assert.Equal(Color.FromArgb(255, 100, 50, 25), ColorTools.Interpolate(black.ToDrawingColor(), white.ToDrawingColor(), 0.5));
            Assert.Equal(Color.FromArgb(12, 34, 56, 78), new MColor(12, 34, 56, 78).ToDrawingColor());
        }
    }
}
