/*
 * Named pixel size such as 1920 x 1080 "Full HD 1080p", matched by ResolutionTools on exact width
 * and height.
 */
namespace PribenoCore.Display.Dto
{
    public class Resolution
    {
        public int Width { get; }
        public int Height { get; }
        public string Description { get; }

        public Resolution(int width, int height, string description)
        {
            Width = width;
            Height = height;
            Description = description;
        }
    }
}
