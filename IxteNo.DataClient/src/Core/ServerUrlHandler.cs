using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IxteNo.Model.Configuration;

namespace IxteNo.DataClient.Core
{
    /// <summary>
    /// Sends every request to the server that the deployment settings name (scheme, host and port), keeping its path;
    /// with none set, the request goes to the address the client gave
    /// </summary>
    internal class ServerUrlHandler : HttpClientHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var serverUrl = DeploymentSettings.ServerUrl;

            if (!string.IsNullOrEmpty(serverUrl))
            {
                var server = new Uri(serverUrl);
                request.RequestUri = new UriBuilder(request.RequestUri) { Scheme = server.Scheme, Host = server.Host, Port = server.Port }.Uri;
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
