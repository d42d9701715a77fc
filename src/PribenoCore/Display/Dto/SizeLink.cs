/*
 * Holds the cabinet width and height as doubles and the resulting screen size as whole
 * millimetres, without the cabinet object; BuildIt returns it fourth.
 */
namespace PribenoCore.Display.Dto
{
    // Taille d'un cabinet et taille de l'écran obtenu (mm)
    public class SizeLink
    {
        public double CabinetWidth { get; }
        public double CabinetHeight { get; }
        public int ScreenWidth { get; }
        public int ScreenHeight { get; }

        public SizeLink(double cabinetWidth, double cabinetHeight, int screenWidth, int screenHeight)
        {
            CabinetWidth = cabinetWidth;
            CabinetHeight = cabinetHeight;
            ScreenWidth = screenWidth;
            ScreenHeight = screenHeight;
        }
    }
}
