/*
 * Shaped like CreateAppRegistrationInfo: one nested CreateAppRegistrationResult.
 */
namespace IxteNo.Model.Service
{
    public class RestSvcResponse
    {
        public CreateAppRegistrationResult CreateAppRegistrationResult { get; set; }
    }
}
