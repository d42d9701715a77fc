using System.IO;

namespace PribenoCore.Display.Media
{
    // Images embarquées dans l'assembly (grid.png et man.png, à côté de ce fichier)
    public static class MediaMgr
    {
        public static Stream GetGrid()
        {
            // The resource name is the default namespace, folder and file name. Renaming or moving
            // the file makes GetManifestResourceStream return null.
            return typeof(MediaMgr).Assembly.GetManifestResourceStream("PribenoCore.Display.Media.grid.png");
        }

        public static Stream GetMan()
        {
            return typeof(MediaMgr).Assembly.GetManifestResourceStream("PribenoCore.Display.Media.man.png");
        }
    }
}
