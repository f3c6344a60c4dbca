/*
 * Returns true only for strings with at least one non-whitespace character.
 */
namespace DalreVex.Common
{
    public static class StringUtil
    {
        public static bool IsNonEmptyString(string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }
    }
}
