/*
 * Pairs the Code to validate with the ProcessId it belongs to.
 */
namespace IxteNo.Model.NordaVanService.ValidateMobileNumberService
{
    public class ValidateTanCodeRequest
    {
        public string Code { get; set; }
        public string ProcessId { get; set; }
    }
}
