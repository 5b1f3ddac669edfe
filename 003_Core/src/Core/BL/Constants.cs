namespace Core.BL
{
    public static class Constants
    {
        /// <summary>
        /// Status of a deleted row.
        /// </summary>
        public const string STATUS_D = "D";
    }
}
