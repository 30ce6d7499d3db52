/*
 * Response to a cancellation, carrying only a result code and description.
 */
using IxteNo.Model.AuthorizationEntity;

namespace IxteNo.Model.AuthorizationService
{
    public class CancelAuthorizationService
    {
        public ASCodeDesc Result { get; set; }
    }
}
