/*
 * A status record with a process id, code and message, plus a field name and value pair, all as
 * strings.
 */
namespace IxteNo.Model.DigitalSignatureDocuments
{
    public class SignStatus
    {
        public string ProcessId { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public string Field { get; set; }

        public string FieldValue { get; set; }
    }
}
