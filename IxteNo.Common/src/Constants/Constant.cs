namespace IxteNo.Common.Constants
{
    /// <summary>
    /// Constants shared by the app; the platform project imports it, no member is read yet
    /// </summary>
    public static class Constant
    {
    }
}
