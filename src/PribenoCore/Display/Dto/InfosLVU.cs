/*
 * Label and value with a unit text, which Program prints after the value.
 */
namespace PribenoCore.Display.Dto
{
    // Libellé, valeur et unité
    public class InfosLVU<T> : InfosLV<T>
    {
        public string Unit { get; }

        public InfosLVU(string label, T value, string unit) : base(label, value)
        {
            Unit = unit;
        }
    }
}
