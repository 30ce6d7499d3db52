/*
 * Holds one document's hash, name, id and certificate as plain strings, with no checks.
 */
namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class DocumentInfo
    {
        public string Hash { get; set; }

        public string Name { get; set; }

        public string id { get; set; }

        public string Certificate { get; set; }
    }
}
