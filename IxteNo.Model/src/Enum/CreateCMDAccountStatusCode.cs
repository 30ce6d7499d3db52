/*
 * Explicit, sparse codes; an integer such as 4 casts to an unnamed value instead of failing.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum CreateCMDAccountStatusCode
    {
        Success = 1,
        UnexpectedError = 2,
        WrongRequest = 3,
        ReachedLimitAttemptTAN = 5,
        InvalidCode = 8,
        MaxAttemptsTAN = 9,
        MobileNumberAlreadyExists = 17,
        EmailAlreadyExists = 34
    }
}
