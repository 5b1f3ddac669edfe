namespace PribeVio.AL
{
    /// <summary>
    /// Attribute validation types (Attribute.ValidationType) the screens choose their inputs by
    /// </summary>
    public struct enumValidationFormats
    {
        /// <summary>
        /// This value is upper case, and C# string equality treats other casings as different
        /// values.
        /// </summary>
        public const string DATETIME = "DATETIME";
    }
}
