/*
 * Long asks i18n.Word for the whole word, Short for its first letter.
 */
namespace PribenoCore.Display.Language
{
    public enum LanguageType
    {
        Long,
        Short
    }
}
