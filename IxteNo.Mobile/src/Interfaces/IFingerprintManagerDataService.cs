/*
 * Contract for fingerprint checks: whether the device is eligible, an auth that reports success,
 * and a variant that runs a success or error action.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxteNo.Mobile.Interfaces
{
    public interface IFingerprintManagerDataService
    {
        Task<bool> CheckFingerprintEligibility();
        void FingerprintAuthAndNavigate(Action successfulAction, Action errorAction, CancellationToken cancellationToken = default(CancellationToken));
        Task<bool> FingerprintAuth();
    }
}
