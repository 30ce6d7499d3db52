/*
 * Contract for synchronous JSON web token handling, covering lookup by attribute names, signature
 * checking and generic decoding; its error callback receives a Result rather than plain text.
 */
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.Service;
using System;
using System.Collections.Generic;

namespace IxteNo.Business.Interfaces
{
    public interface IJwtResourceBc
    {
        ResourceJwtResponse ResourceJwt(string jsonWebToken, List<string> attributesNameList, Action<Result> errorHandler = null);
        bool VerifySignature(string jsonWebToken);
        T Decode<T>(string jsonWebToken);
    }
}
