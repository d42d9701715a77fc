using PribenoCore.Display.Dto;

namespace PribenoCore.Display.Builder
{
    // Réglages communs aux constructeurs d'écran, fixés par l'appelant
    public abstract class Builder
    {
        public BaseCabinet base_cabinet;
        /// <summary>
        /// The canvas sizes the PNG, not the screen, which is requested in mm.
        /// </summary>
        public int canvas_width; // largeur de l'image (pixels)
        public int canvas_height; // hauteur de l'image (pixels)
        public MColor backColor;
        public MColor linesColor;
        public MColor gradient_start;
        public MColor gradient_end;
        /// <summary>
        /// When true, cabinets are not filled with the gradient.
        /// </summary>
        public bool gridEnabled;
        /// <summary>
        /// When set, the picture shows through the cabinets.
        /// </summary>
        public byte[] image; // octets d'un fichier image, ou null
    }
}
