/*
 * A name and value string pair, used as an entry in CmdRegistrationData.attributes.
 */
namespace IxteNo.Model.JoinToCMDEntity
{
    public class CitizenAttribute
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
