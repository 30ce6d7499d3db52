/*
 * Fingerprint log-in through the device's sensor. FingerprintAuthAndNavigate listens for a touch
 * until the token is cancelled (the PIN was used, or the app went to the background): a
 * recognised finger runs the success action, an unrecognised one the error action; on a device
 * without a usable sensor nothing happens and the PIN stays the way in.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using IxteNo.Mobile.Interfaces;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Xamarin.Forms;

namespace IxteNo.Mobile.Models
{
    public class FingerprintManagerDataService : IFingerprintManagerDataService
    {
        private const string Reason = "Utilize a impressão digital para se autenticar";

        public Task<bool> CheckFingerprintEligibility()
        {
            return CrossFingerprint.Current.IsAvailableAsync(false);
        }

        public async void FingerprintAuthAndNavigate(Action successfulAction, Action errorAction, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (!await CheckFingerprintEligibility())
            {
                return;
            }
            var result = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration(Reason) { AllowAlternativeAuthentication = false }, cancellationToken);
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }
            Device.BeginInvokeOnMainThread(result.Authenticated ? successfulAction : errorAction);
        }

        public async Task<bool> FingerprintAuth()
        {
            if (!await CheckFingerprintEligibility())
            {
                return false;
            }
            var result = await CrossFingerprint.Current.AuthenticateAsync(new AuthenticationRequestConfiguration(Reason) { AllowAlternativeAuthentication = false });
            return result.Authenticated;
        }
    }
}
