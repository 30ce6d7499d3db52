/*
 * First and last name; Authorization joins them only when both are non-empty.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class CitizenName
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
