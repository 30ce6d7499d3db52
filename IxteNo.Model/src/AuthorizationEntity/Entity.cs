/*
 * An organisation identified by code and NIF, with a description for display.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class Entity
    {
        public string Code { get; set; }
        public string NIF { get; set; }
        public string Description { get; set; }
    }
}
