/*
 * Checks the figures BuildIt returns for walls of 500 x 500 mm and 480 x 270 mm cabinets: counts,
 * resolution, area, diagonals, ratio, format, the commercial figures of a Cabinet, refusals and
 * the language of labels.
 */
using System.Globalization;
using System.Threading;
using PribenoCore.Display.Dto;
using PribenoCore.Display.Language;
using TormeRio.Display.Builder;
using Xunit;

namespace TormeRio.Tests
{
    // Les tests qui dépendent de la langue restent dans cette classe : ils ne tournent pas en parallèle
    public class BuilderDrawingTests
    {
        private static BaseInfos Build(BaseCabinet cabinet, int width, int height)
        {
            // Invariant culture on the current thread fixes the decimal point expected in text
            // figures such as "4.8 (W) x 2.7 (H)".
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            return new BuilderDrawing { base_cabinet = cabinet, canvas_width = 800, canvas_height = 600 }.BuildIt(width, height).Item2;
        }

        private static BaseCabinet Cabinet500()
        {
            return new BaseCabinet { Name = "P2.6", Width = 500, Height = 500, PitchH = 2.6, PitchV = 2.6 };
        }

        [Fact]
        public void BaseCabinetWallHasItsFigures()
        {
            // 5000 x 3000 mm gives 10 x 6 = 60 cabinets of floor(500 / 2.6) = 192 pixels, so 1920
            // x 1152 pixels, 15 m², a diagonal of sqrt(34) ≈ 5.83 m and a 5/3 ratio; 1920 x 1152
            // is no standard format.
            BaseInfos infos = Build(Cabinet500(), 5000, 3000);

            Assert.Equal(typeof(BaseInfos), infos.GetType());
            Assert.Equal(10, infos.ScreenHorizontalGrid.Value);
            Assert.Equal(6, infos.ScreenVerticalGrid.Value);
            Assert.Equal(60, infos.ScreenQuantity.Value);
            Assert.Equal("1920 x 1152", infos.ScreenResolution.Value);
            Assert.Equal(15, infos.ScreenArea.Value);
            Assert.Equal(5.83, infos.ScreenDiagonalInMeter.Value);
            Assert.Equal("5/3 (1.67)", infos.ScreenRatio.Value);
            Assert.Null(infos.ScreenFormat.Value);
        }

        [Fact]
        public void StandardCabinetWallHasPowerWeightAndPrices()
        {
            Cabinet cabinet = new Cabinet { Name = "P2.6", Width = 500, Height = 500, PitchH = 2.6, PitchV = 2.6, Format = "Indoor", Weight = 7.5, AveragePowerConsumption = 200, MaxPowerConsumption = 600, CabinetPrice = 1000 };

            Infos infos = Assert.IsType<Infos>(Build(cabinet, 5000, 3000));

            // Expected as 60 x 7.5 kg, 15 m² x 200 and x 600 W/m², 15 m² x 1000 €/m², and a
            // maintenance of the screen price divided by 144.
            Assert.Equal(450, infos.ScreenWeight.Value);
            Assert.Equal(3000, infos.ScreenAveragePower.Value);
            Assert.Equal(9000, infos.ScreenMaxPower.Value);
            Assert.Equal(15000, infos.ScreenPrice.Value);
            Assert.Equal(15000.0 / 144, infos.MaintenancePrice.Value);
        }

        [Fact]
        public void FullHdWallHasItsFormatRatioAndDecimals()
        {
            // 480 / 2.5 = 192 and 270 / 2.5 = 108 pixels per cabinet, so 10 x 10 cabinets give
            // exactly 1920 x 1080 and a diagonal of sqrt(4.8² + 2.7²) ≈ 5.51 m, or 216.82 inches.
            BaseInfos infos = Build(new BaseCabinet { Width = 480, Height = 270, PitchH = 2.5, PitchV = 2.5 }, 4800, 2700);

            Assert.Equal("1920 x 1080", infos.ScreenResolution.Value);
            Assert.Equal("16/9 (1.78)", infos.ScreenRatio.Value);
            Assert.Equal("Full HD 1080p", infos.ScreenFormat.Value);
            Assert.Equal(5.51, infos.ScreenDiagonalInMeter.Value);
            // The inch diagonal is compared to two decimals only, the metre one exactly.
            Assert.Equal(216.82, infos.ScreenDiagonalInInch.Value, 2);
            Assert.Equal("4.8 (W) x 2.7 (H)", infos.ScreenSize.Value);
            Assert.Equal(12.96, infos.ScreenArea.Value);
        }

        [Fact]
        public void RefusalsReturnFourNulls()
        {
            (byte[], BaseInfos, CabinetLink, SizeLink) refused = (null, null, null, null);
            BuilderDrawing builder = new BuilderDrawing { base_cabinet = Cabinet500(), canvas_width = 800, canvas_height = 600 };

            // Refused: a zero side, a side under one 500 mm cabinet, or no cabinet; tuple equality
            // checks that all four items are null.
            Assert.Equal(refused, builder.BuildIt(0, 3000));
            Assert.Equal(refused, builder.BuildIt(5000, 0));
            Assert.Equal(refused, builder.BuildIt(400, 3000));
            Assert.Equal(refused, builder.BuildIt(5000, 400));
            builder.base_cabinet = null;
            Assert.Equal(refused, builder.BuildIt(5000, 3000));
        }

        [Fact]
        public void LabelsFollowTheLanguage()
        {
            Cabinet cabinet = new Cabinet { Width = 500, Height = 500, PitchH = 2.6, PitchV = 2.6, Format = "Indoor" };
            try
            {
                // In French, the Short letter of "Largeur" gives "(L)", and the unit is "€/"
                // followed by the translated "month".
                i18n.Language = "fr";
                Infos fr = (Infos)Build(cabinet, 5000, 3000);
                Assert.Equal("5 (L) x 3 (H)", fr.ScreenSize.Value);
                Assert.Equal("Surface", fr.ScreenArea.Label);
                Assert.Equal("Quantité", fr.ScreenQuantity.Label);
                Assert.Equal("€/mois", fr.MaintenancePrice.Unit);
                Assert.Equal("Indoor", fr.CabinetType.Value);
            }
            finally
            {
                // Restoring English in finally keeps a failed assertion from leaving the static
                // language French for later tests.
                i18n.Language = "en";
            }

            Infos en = (Infos)Build(cabinet, 5000, 3000);
            Assert.Equal("Dimensions", en.ScreenSize.Label);
            Assert.Equal("5 (W) x 3 (H)", en.ScreenSize.Value);
            Assert.Equal("Area", en.ScreenArea.Label);
        }
    }
}
