/*
 * A key and value string pair attached to an authorization.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class AdditionalInfo
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
