namespace IxteNo.Model.Enum
{
    public enum ApiErrorType
    {
        NoError,
        TimeOut,
        NoInternetConnection
    }
}
