/*
 * Authorization reads either Citizen or Entity, depending on SubjectType.
 */
namespace IxteNo.Model.AuthorizationEntity
{
    public class Consumer
    {
        public SubjectType SubjectType { get; set; }
        public Citizen Citizen { get; set; }
        public Entity Entity { get; set; }
    }
}
