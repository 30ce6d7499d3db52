/*
 * Declares the single synchronous call that exchanges a request for a resource token.
 */
using IxteNo.Model.AuthenticationService;
using IxteNo.Model.Service;
using System;

namespace IxteNo.DataClient.Interfaces
{
    public interface IResourceFaRestClient
    {
        ResourceJwtResponse ResourceJwt(ResourceJwtRequest resourceJwtRequest, Action<Result> errorHandler = null);
    }
}
