/*
 * Decodes the grid and figure pictures from MediaMgr streams into System.Drawing images; each call
 * returns a new Image that the caller disposes, as BuildIt does.
 */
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
            return Image.FromStream(stream);
        }

        public static Image GetMan()
        {
            Stream stream = MediaMgr.GetMan();
            return Image.FromStream(stream);
        }
    }
}
