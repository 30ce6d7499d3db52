/*
 * Common and DigitalSignature are aliases for 0 and 1, so DigitalSignatureDocument continues from
 * 1 to 2 and the last member is 6.
 */
namespace IxteNo.Model.DigitalSignatureDocuments
{
    public enum NavigationFlow
    {
        Default,
        DigitalSignatureFlow,
        Common = Default,
        DigitalSignature = DigitalSignatureFlow,
        DigitalSignatureDocument,
        DocumentsDigitalSignatures,
        FromMenu,
        SignatureDocuments,
        TemporaryAccessDigitalDocuments
    }
}
