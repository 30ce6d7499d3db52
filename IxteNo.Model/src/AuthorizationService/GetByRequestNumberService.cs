/*
 * Response holding a result code and the single authorization fetched.
 */
using IxteNo.Model.AuthorizationEntity;

namespace IxteNo.Model.AuthorizationService
{
    public class GetByRequestNumberService
    {
        public ASCodeDesc Result { get; set; }
        public Authorization Authorization { get; set; }
    }
}
