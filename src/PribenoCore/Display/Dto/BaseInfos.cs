/*
 * Figures of a screen built from base cabinets, each a label with a value and, for InfosLVU, a
 * unit. Sizes, ratio and resolutions are preformatted text such as "1920 x 1152"; area, diagonals
 * and counts are doubles.
 */
namespace PribenoCore.Display.Dto
{
    public class BaseInfos
    {
        public InfosLV<string> CabinetName { get; set; }
        public InfosLVU<string> CabinetPitch { get; set; }
        public InfosLVU<string> CabinetWidth { get; set; }
        public InfosLVU<string> CabinetHeight { get; set; }
        public InfosLVU<string> CabinetResolution { get; set; }
        public InfosLVU<string> ScreenSize { get; set; }
        public InfosLVU<double> ScreenArea { get; set; }
        public InfosLVU<double> ScreenDiagonalInInch { get; set; }
        public InfosLVU<double> ScreenDiagonalInMeter { get; set; }
        public InfosLV<string> ScreenRatio { get; set; }
        public InfosLVU<string> ScreenResolution { get; set; }
        /// <summary>
        /// Value is null when the pixel size matches no standard format.
        /// </summary>
        public InfosLV<string> ScreenFormat { get; set; }
        public InfosLVU<double> ScreenQuantity { get; set; }
        public InfosLVU<double> ScreenHorizontalGrid { get; set; }
        public InfosLVU<double> ScreenVerticalGrid { get; set; }
    }
}
