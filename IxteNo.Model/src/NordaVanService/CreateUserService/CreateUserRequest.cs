/*
 * Carries four strings for a create-user request: app token, MAC address, reference id and process
 * id.
 */
namespace IxteNo.Model.NordaVanService.CreateUserService
{
    public class CreateUserRequest
    {
        public string AppToken { get; set; }
        public string MacAddress { get; set; }
        public string ReferenceId { get; set; }
        public string ProcessId { get; set; }
    }
}
