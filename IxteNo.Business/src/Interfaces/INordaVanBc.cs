/*
 * Contract for identity-onboarding calls that mix synchronous and Task-returning methods. Most
 * report failures through a callback taking a Result, but the credentials call hands its callback
 * plain text, so handlers are not interchangeable across members.
 */
using IxteNo.Model.NordaVanService.CheckDuplicateCMD;
using IxteNo.Model.NordaVanService.CheckIRNStateService;
using IxteNo.Model.NordaVanService.CreateUserService;
using IxteNo.Model.NordaVanService.LivenessValidationService;
using IxteNo.Model.NordaVanService.SystemCredentialsService;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.Service;
using System;
using System.Threading.Tasks;

namespace IxteNo.Business.Interfaces
{
    public interface INordaVanBc
    {
        SystemCredentialsResponse GetPolygonSystemCredentials(Action<string> errorHandler = null);
        CreateUserResponse CreateUser(string macAddress, Action<Result> errorHandler = null);
        /// <summary>
        /// Both document sides are typed as object, so the compiler accepts any value and gives no
        /// type check on what is passed.
        /// </summary>
        Task<ValidateDocumentResponse> ValidateDocument(object Front, object Back, Action<Result> errorHandler = null);
        LivenessValidationResponse LivenessValidation(LivenessValidationRequest livenessValidationRequest, Action<Result> errorHandler = null);
        MobileAPIRestResponse CheckIRNState(CheckIRNStateRequest checkIRNStateRequest, Action<Result> errorHandler = null);
        /// <summary>
        /// Because debug sits before errorHandler, a positional caller has to supply debug to reach
        /// the handler; a named argument avoids this.
        /// </summary>
        Task<CheckCMDStatusResponse> CheckCmdStatus(string nic, bool debug = false, Action<Result> errorHandler = null);
    }
}
