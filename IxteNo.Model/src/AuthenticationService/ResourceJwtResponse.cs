/*
 * Holds a single JSON Web Token string returned for a resource request.
 */
namespace IxteNo.Model.AuthenticationService
{
    public class ResourceJwtResponse
    {
        public string JsonWebToken { get; set; }
    }
}
