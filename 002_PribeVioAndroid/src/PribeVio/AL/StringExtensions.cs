namespace PribeVio.AL
{
    public static class StringExtensions
    {
        /// <summary>
        /// The text as a bool (as bool.ToString writes it), or the default when it is empty or no bool
        /// </summary>
        public static bool GetBooleanValue(this string value, bool defaultValue)
        {
            bool result;
            // TryParse ignores case and surrounding whitespace, so " True " gives true and null
            // gives the default.
            return bool.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
