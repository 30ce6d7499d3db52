/*
 * Fixed key and secret credential values for authenticating with the NordaVan service.
 */
namespace IxteNo.Model.Configuration
{
    public static class Configs
    {
        public const string NORDAVAN_AUTH_CREDENTIAL_KEY = "<nordavan-credential-key>";
        public const string NORDAVAN_AUTH_CREDENTIAL_SECRET = "<nordavan-credential-secret>";
    }
}
