/*
 * A create-user reply: a success flag and, in Data, the returned Id.
 */
namespace IxteNo.Model.NordaVanService.CreateUserService
{
    public class CreateUserResponse
    {
        public bool Status { get; set; }
        public CreateUserData Data { get; set; }
    }

    public class CreateUserData
    {
        public string Id { get; set; }
    }
}
