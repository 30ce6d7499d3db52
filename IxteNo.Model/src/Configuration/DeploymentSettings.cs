using System;

namespace IxteNo.Model.Configuration
{
    public static class DeploymentSettings
    {
        // Server certificate pins and host that the NordaVan SDK checks
        public const string Pin1 = "<pin-1>";
        public const string Pin2 = "<pin-2>";
        public const string Pin3 = "<pin-3>";
        public const string Hostname = "nordavan-auth.example";
        public const bool IsConnectionSecured = true;

        public const string NORDAVAN_AUTH_SERVER_URL = "https://nordavan-auth.example/";
        public const string PublicKey = "<liveness-public-key>";
        public const string LivenessToken = "<liveness-token>";

        /// <summary>
        /// Server (scheme, host and port) that every REST request goes to, from the environment variable IXTENO_SERVER_URL; null when unset
        /// </summary>
        public static string ServerUrl => Environment.GetEnvironmentVariable("IXTENO_SERVER_URL");

        /// <summary>
        /// Certificate (PEM) of the signature service that the user id, PIN and code are encrypted for, from the environment variable IXTENO_SERVICE_CERTIFICATE; null when unset
        /// </summary>
        public static string ServiceCertificate => Environment.GetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE");
    }
}
