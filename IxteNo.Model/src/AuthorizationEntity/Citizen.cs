/*
 * A person identified by NIC or by a foreign document id, together with a name.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class Citizen
    {
        public string NIC { get; set; }
        public ForeignCitizenId ForeignCitizenId { get; set; }
        public CitizenName CitizenName{ get; set; }
    }
}
