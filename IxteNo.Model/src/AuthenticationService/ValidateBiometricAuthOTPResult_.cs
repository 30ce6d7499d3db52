/*
 * Nests a Result under the member ValidateBiometricAuthOTPResult, one level below the outer
 * object.
 */
using IxteNo.Model.Service;

namespace IxteNo.Model.AuthenticationService
{
    public class ValidateBiometricAuthOTPResult_
    {
        public Result ValidateBiometricAuthOTPResult { get; set; }
    }
}
