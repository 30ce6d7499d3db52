namespace IxteNo.Model.DigitalSignatureDocuments
{
    public enum NavigationFlow
    {
        Default,
        DigitalSignatureFlow
    }
}
