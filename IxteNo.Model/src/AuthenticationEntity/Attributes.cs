/*
 * A plain name and value string pair for an attribute.
 */
namespace IxteNo.Model.AuthenticationEntity
{
    public class Attributes
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
