/*
 * The owner of an authorization, holding the Citizen it refers to.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class Owner
    {
        public Citizen Citizen { get; set; }
    }
}
