using System.Drawing;
using System.IO;
using PribenoCore.Display.Media;

namespace TormeRio.Display.Media
{
    public static class MediaDrawingMgr
    {
        public static Image GetGrid()
        {
            Stream stream = MediaMgr.GetGrid();
            Image image = Image.FromStream(stream);
            return image;
        }

        public static Image GetMan()
        {
            Stream stream = MediaMgr.GetMan();
            Image image = Image.FromStream(stream);
            return image;
        }
    }
}
