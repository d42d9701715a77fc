/*
 * Builders turn a requested size into image bytes, figures and two links.
 */
using PribenoCore.Display.Dto;

namespace PribenoCore.Display.Renderer
{
    public interface IBuilderSpecialized
    {
        (byte[], BaseInfos, CabinetLink, SizeLink) BuildIt(int request_width, int request_height);
    }
}
