/*
 * Pairs the cabinet object used with the width and height of the resulting screen in millimetres;
 * BuildIt returns it third.
 */
namespace PribenoCore.Display.Dto
{
    // Cabinet utilisé et taille de l'écran obtenu (mm)
    public class CabinetLink
    {
        public BaseCabinet Cabinet { get; }
        public int ScreenWidth { get; }
        public int ScreenHeight { get; }

        public CabinetLink(BaseCabinet cabinet, int screenWidth, int screenHeight)
        {
            Cabinet = cabinet;
            ScreenWidth = screenWidth;
            ScreenHeight = screenHeight;
        }
    }
}
