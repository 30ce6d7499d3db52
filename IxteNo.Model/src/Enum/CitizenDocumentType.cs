/*
 * The only named value is 1; the default 0 has no member.
 */
namespace IxteNo.Model.Enum
{
    public enum CitizenDocumentType
    {
        CitizenIdentificationCard = 1
    }
}
