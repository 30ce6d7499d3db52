namespace IxteNo.Mobile
{
    /// <summary>
    /// Texts shared by the pages.
    /// </summary>
    public static class ApplicationResource
    {
        public const string HeaderTitle = "CHAVE MÓVEL DIGITAL";
    }
}
