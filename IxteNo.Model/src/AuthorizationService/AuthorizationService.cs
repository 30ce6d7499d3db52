/*
 * Authorization query response: a result code with its description and the returned authorization
 * records.
 */
using IxteNo.Model.AuthorizationEntity;
using System.Collections.Generic;

namespace IxteNo.Model.AuthorizationService
{
    public class AuthorizationService
    {
        public ASCodeDesc Result { get; set; }
        public IEnumerable<Authorization> Authorizations { get; set; }
    }
}
