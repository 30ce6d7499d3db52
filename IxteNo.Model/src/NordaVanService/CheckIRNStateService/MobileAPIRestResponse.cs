/*
 * Holds one Result, from IxteNo.Model.Service, as the response's only value.
 */
using IxteNo.Model.Service;

namespace IxteNo.Model.NordaVanService.CheckIRNStateService
{
    public class MobileAPIRestResponse
    {
        public Result CheckIRNResponseStatusResult { get; set; }
    }
}
