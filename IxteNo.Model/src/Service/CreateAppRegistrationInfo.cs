/*
 * A wrapper that nests one CreateAppRegistrationResult under a property of that name.
 */
namespace IxteNo.Model.Service
{
    public class CreateAppRegistrationInfo
    {
        public CreateAppRegistrationResult CreateAppRegistrationResult { get; set; }
    }
}
