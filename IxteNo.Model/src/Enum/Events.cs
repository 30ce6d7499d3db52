/*
 * Only three distinct values, 0 to 2. The other six names are aliases, so OtpCode equals
 * SmsRecieved and the two compare equal.
 */
namespace IxteNo.Model.Enum
{
    public enum Events
    {
        SmsRecieved,
        TimeOut,
        PushNotificationRecieved,
        OnReceivedSms = SmsRecieved,
        RetrieveSmsSuccessfull = SmsRecieved,
        OtpCode = SmsRecieved,
        ErrorEventSmsRetriever = TimeOut,
        RetrievePushNotificationSuccessfull = PushNotificationRecieved,
        ChangeIsAuthorizeAssinaturaMessage = PushNotificationRecieved
    }
}
