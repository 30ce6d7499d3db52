/*
 * A document validation reply: success flag, code, message and an ApiErrorType; the polling
 * response extends it with more fields.
 */
using IxteNo.Model.Enum;

namespace IxteNo.Model.NordaVanService.ValidateDocumentService
{
    public class ValidateDocumentResponse
    {
        public bool Status { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public ApiErrorType ApiErrorType { get; set; }
    }
}
