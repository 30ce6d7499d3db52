/*
 * Wraps one fixed remote service address. Each public method builds a new ApiClient through
 * CreateApiClient, posts a typed request to a named operation and returns the typed reply.
 * Failures go to the optional errorHandler. Calls that carry a caller identity pass a web token
 * into the client, and the rest pass none. CheckIRNState alone has its own control flow: it
 * repeats its post about once a second until a final answer comes or its attempts run out.
 */
using IxteNo.DataClient.Core;
using IxteNo.DataClient.Interfaces;
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.NordaVanService.CheckIRNStateService;
using IxteNo.Model.NordaVanService.PostalCodeService;
using IxteNo.Model.Service;
using System;
using System.Threading.Tasks;

namespace IxteNo.DataClient.Clients
{
    public class MobileApplicationRestClient : IMobileApplicationRestClient
    {
        /// <summary>
        /// Timeout handed to every ApiClient built here; ResourceFaRestClient uses a shorter 6000.
        /// </summary>
        private const int _timeOut = 15000;

        public async Task<GetOtpResponse> GetOtp(string jsonWebToken, GetOtpRequest getOtpRequest, Action<Result> errorHandler = null)
        {
            ApiClient apiClient = CreateApiClient(jsonWebToken);
            return await apiClient.PostAsync<GetOtpResponse, GetOtpRequest>("OtpWithJwtV2", getOtpRequest, errorHandler);
        }
        public async Task<ValidateBiometricAuthOTPResult_> ValidateBiometricAuthFa(string jwt, ValidateBiometricOtpAuthRequest validateBiometricOtpAuthRequest, Action<string> errorHandler = null)
        {
            ApiClient apiClient = CreateApiClient(jwt);
            return await apiClient.PostAsync<ValidateBiometricAuthOTPResult_, ValidateBiometricOtpAuthRequest>("ValidateBiometricAuthOTP", validateBiometricOtpAuthRequest, errorHandler);
        }
        /// <summary>
        /// Polls with the same request until the reply is final. elapsed grows by 1000 before each
        /// post, so attempts run at elapsed 1000 through 5000. That allows at most five posts with
        /// a one-second delay between them, about four seconds of waiting in all.
        /// </summary>
        public async Task<MobileAPIRestResponse> CheckIRNState(CheckIRNStateRequest checkIRNStateRequest, Action<Result> errorHandler = null)
        {
            ApiClient apiClient = CreateApiClient();
            var success = false;
            int elapsed = 0;
            TimeSpan timeSpan = new TimeSpan(0, 0, 5);
            MobileAPIRestResponse checkIRNStateResponse;
            while (!success && elapsed < timeSpan.TotalMilliseconds)
            {
                elapsed = elapsed + 1000;
                checkIRNStateResponse = await apiClient.PostAsync<MobileAPIRestResponse, CheckIRNStateRequest>("CheckIRNResponseStatus", checkIRNStateRequest, errorHandler);

                // A code of 200 is final success and returns at once.
                if (checkIRNStateResponse != null && checkIRNStateResponse.CheckIRNResponseStatusResult.Code == "200")
                {
                    success = true;
                    return checkIRNStateResponse;
                }

                // A non-200 code is also final unless its message equals the fixed pending text;
                // only that pending reply, or a null reply from a failed call, leads to another
                // attempt.
                if (checkIRNStateResponse != null && (checkIRNStateResponse.CheckIRNResponseStatusResult.Code != "200" && checkIRNStateResponse.CheckIRNResponseStatusResult.Message != "Ainda não obtivemos resposta do IRN"))
                {
                    success = true;
                    return checkIRNStateResponse;
                }

                // On the fifth attempt the latest reply is returned as it stands, which may be the
                // pending one or null.
                if (elapsed == timeSpan.TotalMilliseconds)
                {
                    return checkIRNStateResponse;
                }

                await Task.Delay(1000);
            }

            return null;
        }
        public async Task<MobileAPIRestResponse> ValidatePostalCode(ValidatePostalCodeRequest validatePostalCodeRequest, Action<Result> errorHandler = null)
        {
            ApiClient apiClient = CreateApiClient();
            return await apiClient.PostAsync<MobileAPIRestResponse, ValidatePostalCodeRequest>("ValidatePostalCode", validatePostalCodeRequest, errorHandler);
        }
        /// <summary>
        /// Builds a fresh client per call against the fixed base address; callers that give no
        /// token get a client built without one.
        /// </summary>
        private ApiClient CreateApiClient(string jsonWebToken = null)
        {
            ApiClientConfig apiClientConfig = new ApiClientConfig(this, "https://registry-frontend.example/Gartaro.Registry.Frontend/Rest/MobileApplicationRestApi.svc/");
            return new ApiClient(apiClientConfig, _timeOut, jsonWebToken);
        }
    }
}
