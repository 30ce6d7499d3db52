/*
 * A name and value pair for a citizen attribute, the same shape as Attributes.
 */
namespace IxteNo.Model.AuthenticationEntity
{
    public class CitizenAttribute
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

}
