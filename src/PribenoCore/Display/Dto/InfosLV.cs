/*
 * Read-only label and value of type T, fixed by the constructor.
 */
namespace PribenoCore.Display.Dto
{
    // Libellé et valeur
    public class InfosLV<T>
    {
        public string Label { get; }
        public T Value { get; }

        public InfosLV(string label, T value)
        {
            Label = label;
            Value = value;
        }
    }
}
