/*
 * A document number, country and identity provider as strings, shared by CreateCmdAccountRequest
 * and the JoinToCMDService ValidateOtpRequest.
 */
namespace IxteNo.Model.JoinToCMDEntity
{
    public class CitizenInfo
    {

        public string documentNumber { get; set; }
        public string country { get; set; }
        public string identityProvider { get; set; }

    }
}
