/*
 * Fetches a resource token by a synchronous POST to the resourceJWT operation at a fixed auth
 * service address. Each call builds a new ApiClient with a 6000 timeout and no web token.
 */
using IxteNo.DataClient.Core;
using IxteNo.DataClient.Interfaces;
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.Service;
using System;

namespace IxteNo.DataClient.Clients
{
    public class ResourceFaRestClient : IResourceFaRestClient
    {
        private const int _timeOut = 6000;

        public ResourceJwtResponse ResourceJwt(ResourceJwtRequest resourceJwtRequest, Action<Result> errorHandler = null)
        {
            ApiClient apiClient = CreateApiClient();
            return apiClient.Post<ResourceJwtResponse, ResourceJwtRequest>("resourceJWT", resourceJwtRequest, errorHandler);
        }
        /// <summary>
        /// ResourceJwt never passes the optional token, so calls here always go without one.
        /// </summary>
        private ApiClient CreateApiClient(string jsonWebToken = null)
        {
            ApiClientConfig apiClientConfig = new ApiClientConfig(this, "https://auth-server.example/OAuthResourceServer/Service/ResourceJWT.svc/");
            return new ApiClient(apiClientConfig, _timeOut, jsonWebToken);
        }
    }
}
