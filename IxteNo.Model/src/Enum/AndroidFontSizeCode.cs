/*
 * Font size numbers for each text style; Default and Small share 14, and Body and Subtitle share
 * 16.
 */
namespace IxteNo.Model.Enum
{
    public enum AndroidFontSizeCode
    {
        Default = 14,
        Micro = 10,
        Small = 14,
        Medium = 17,
        Large = 22,
        Body = 16,
        Header = 96,
        Title = 24,
        Subtitle = 16,
        Caption = 12
    }
}
