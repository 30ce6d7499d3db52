/*
 * Carries a key, a secret, a public key, a liveness token and an auth server URL as plain strings;
 * none is parsed or checked here.
 */
namespace IxteNo.Model.NordaVanService.SystemCredentialsService
{
    public class SystemCredentialsResponse
    {
        public string XNordavanKey { get; set; }
        public string XNordavanSecret { get; set; }
        public string NordavanAuthPublicKey { get; set; }
        public string NordavanAuthLivenessToken { get; set; }
        public string NordavanServerAuthUrl { get; set; }
    }
}
