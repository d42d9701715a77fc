/*
 * Adds the commercial figures of a screen made of Cabinet objects to the base figures: type,
 * brightness, refresh rate, power, weight and prices. It is built from a finished BaseInfos and
 * takes over that object's figures. Its own figures stay null until assigned.
 */
namespace PribenoCore.Display.Dto
{
    // Informations d'un écran fait de cabinets standard
    public class Infos : BaseInfos
    {
        public InfosLV<string> CabinetType { get; set; }
        public InfosLVU<double> CabinetBrightness { get; set; }
        public InfosLVU<double> CabinetRefreshRate { get; set; }
        public InfosLVU<double> ScreenAveragePower { get; set; }
        public InfosLVU<double> ScreenMaxPower { get; set; }
        public InfosLVU<double> ScreenWeight { get; set; }
        public InfosLVU<double> ScreenPrice { get; set; }
        public InfosLVU<double> WorkforceTime { get; set; }
        public InfosLVU<double> WorkforcePrice { get; set; }
        public InfosLVU<double> TotalPrice { get; set; }
        public InfosLVU<double> MaintenancePrice { get; set; }

        /// <summary>
        /// Copies each of the fifteen base references, so both objects share the same figure
        /// instances; a property added to BaseInfos stays null here unless it is copied too.
        /// </summary>
        public Infos(BaseInfos infos)
        {
            CabinetName = infos.CabinetName;
            CabinetPitch = infos.CabinetPitch;
            CabinetWidth = infos.CabinetWidth;
            CabinetHeight = infos.CabinetHeight;
            CabinetResolution = infos.CabinetResolution;
            ScreenSize = infos.ScreenSize;
            ScreenArea = infos.ScreenArea;
            ScreenDiagonalInInch = infos.ScreenDiagonalInInch;
            ScreenDiagonalInMeter = infos.ScreenDiagonalInMeter;
            ScreenRatio = infos.ScreenRatio;
            ScreenResolution = infos.ScreenResolution;
            ScreenFormat = infos.ScreenFormat;
            ScreenQuantity = infos.ScreenQuantity;
            ScreenHorizontalGrid = infos.ScreenHorizontalGrid;
            ScreenVerticalGrid = infos.ScreenVerticalGrid;
        }
    }
}
