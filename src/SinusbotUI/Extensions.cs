/*
 * Wraps two static string methods as extension methods. Both pass straight through, and
 * IsNullOrEmpty may be called on a null reference because extension calls are static.
 */
namespace SinusbotUI.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Formats as string.Format does.
        /// </summary>
        public static string FormatX(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
