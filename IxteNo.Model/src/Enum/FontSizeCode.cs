/*
 * Font size numbers for each text style; Default and Medium share 16, and Body and Header share
 * 17.
 */
namespace IxteNo.Model.Enum
{
    public enum FontSizeCode
    {
        Default = 16,
        Micro = 11,
        Small = 13,
        Medium = 16,
        Large = 20,
        Body = 17,
        Header = 17,
        Title = 28,
        Subtitle = 22,
        Caption = 12
    }
}
