/*
 * Only three distinct values: ValidateMobileNumber and BiometricId equal MobileNumber 1,
 * CitizenCard equals 2, and DigitalSignature equals 3.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum ConfirmSecurityCodeType
    {
        MobileNumber = 1,
        CMDAccount = 2,
        DigitalDocumentSignature = 3,
        ValidateMobileNumber = MobileNumber,
        BiometricId = MobileNumber,
        CitizenCard = CMDAccount,
        DigitalSignature = DigitalDocumentSignature
    }
}
