/*
 * A type and value string pair, used as an entry in CmdRegistrationData.documents.
 */
namespace IxteNo.Model.JoinToCMDEntity
{
    public class CitizenDocument
    {
        public string type { get; set; }
        public string value { get; set; }

       
    }
}
