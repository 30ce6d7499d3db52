/*
 * Pairs a region string with a suffix string; neither is checked here.
 */
namespace IxteNo.Model.NordaVanService.PostalCodeService
{
    public class PostalCode
    {
        public string Region { get; set; }
        public string Suffix { get; set; }
    }
}
