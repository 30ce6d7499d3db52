/*
 * Timeout and NoNetwork are aliases for 1 and 2, so BlockedUser continues at 3.
 */
namespace IxteNo.Model.Enum
{
    public enum ApiErrorType
    {
        NoError,
        TimeOut,
        NoInternetConnection,
        Timeout = TimeOut,
        NoNetwork = NoInternetConnection,
        BlockedUser,
        ExceedLivenessTokenAmount
    }
}
