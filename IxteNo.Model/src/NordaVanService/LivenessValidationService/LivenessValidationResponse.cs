/*
 * A liveness validation reply: a success flag, a code and a message.
 */
namespace IxteNo.Model.NordaVanService.LivenessValidationService
{
    public class LivenessValidationResponse
    {
        public bool Status { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
