/*
 * Declares preparing an ExternalSignature from document settings and signing one into bytes.
 */
using IxteNo.Model.DigitalSignatureDocuments;

namespace IxteNo.Common.Interfaces
{
    public interface IDigitalSignature
    {
        byte[] SignDocument(ExternalSignature externalSignature);

        ExternalSignature PreparePdfToSign(DigitalSignatureDocumentsSettings digitalSignatureDocumentsSettings);

    }
}
