namespace IxteNo.Mobile
{
    /// <summary>
    /// Colours the view models bind, as hex strings.
    /// </summary>
    public static class ApplicationColors
    {
        public const string Black = "#000000";
        public const string Green = "#34A851";
    }
}
