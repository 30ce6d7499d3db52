/*
 * Citizen is 0 and Entity is 1, so an unset SubjectType reads as Citizen.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public enum SubjectType
    {
        Citizen,
        Entity
    }
}
