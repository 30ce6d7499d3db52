using System;

namespace IxteNo.Model.Enum
{
    public enum ConfirmSecurityCodeType
    {
        MobileNumber = 1,
        CMDAccount = 2,
        DigitalDocumentSignature = 3
    }
}
