namespace IxteNo.Model.Enum
{
    public enum Events
    {
        SmsRecieved,
        TimeOut,
        PushNotificationRecieved
    }
}
