/*
 * Runs the business classes' REST calls over HTTP against the in-process server on a loopback port
 * the OS picks. The server's address and service certificate reach the clients through environment
 * variables, which are set before each test and cleared after. LogIn does the two-step
 * authentication: the PIN request makes the server send an SMS, the process id is kept locally,
 * and the SMS code is validated for a JWT. The tests then check attributes and app registration,
 * and how 401, 409, 500 and a refused connection reach the error callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.AuthenticationEntity;
using IxteNo.Model.Entity;
using IxteNo.Model.Service;
using IxteNo.Tests.Data;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace IxteNo.Tests.Server
{
    /// <summary>The Bcs through IxteNo.DataClient's REST clients over HTTP, sent by IXTENO_SERVER_URL to the back end's stand-in on a free loopback port.</summary>
    [Collection("Device")]
    public class ServerTests : IAsyncLifetime
    {
        private const string Number = "+351 912345678";
        private WebApplication _server;
        private global::Server.State _state;

        public async Task InitializeAsync()
        {
            DataTestPlatform.Init();
            // Port 0 lets the OS pick a free port, and Urls gives the bound address once
            // StartAsync has run.
            _server = global::Server.Program.Create("--urls", "http://127.0.0.1:0");
            await _server.StartAsync();
            _state = _server.Services.GetRequiredService<global::Server.State>();
            // This account has no signature PIN, which the 409 case relies on.
            _state.AddAccount(new global::Server.Account { Number = Number, Pin = "1234", Nic = "12345678", Name = "Ana Silva" });
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", _server.Urls.First());
            Environment.SetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE", _state.ServiceCertificate.ExportCertificatePem());
        }

        public async Task DisposeAsync()
        {
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", null);
            Environment.SetEnvironmentVariable("IXTENO_SERVICE_CERTIFICATE", null);
            await _server.DisposeAsync();
        }

        private async Task<string> LogIn()
        {
            var authenticate = await new JwtAuthenticationBc().AuthenticateFa(Number, "1234");
            Assert.Equal("200", authenticate.Result.Code);
            var processes = new JwtAuthenticationRepository();
            // Keeps a single stored process id, updating the row if one exists and inserting it
            // otherwise; ValidateOtpFa is then given only the code.
            if (processes.HasAny()) processes.Update(authenticate.ProcessId); else processes.Insert(authenticate.ProcessId);

            // The OTP is the last word of the latest SMS the server sent to this number.
            var otp = _state.SmsSent.Last(m => m.Number == Number).Text.Split(' ').Last();
            var validated = await new JwtAuthenticationBc().ValidateOtpFa(otp);
            Assert.Equal("200", validated.Result.Code);
            return validated.JsonWebToken;
        }

        [Fact]
        public async Task LoginGivesTheCitizensAttributesAndRegistersTheApp()
        {
            var jwt = await LogIn();
            var resourceBc = new JwtResourceBc();
            Assert.False(string.IsNullOrEmpty(resourceBc.Decode<AccessTokenPayload>(jwt).access_token));

            // Asks for the NIC and document type attributes; the JWT that comes back carries the
            // account's NIC.
            var attributes = resourceBc.ResourceJwt(jwt, new List<string> { "http://interop.gov.pt/MDC/Cidadao/NIC", "http://interop.gov.pt/MDC/Cidadao/DocType" });
            Assert.Equal("12345678", resourceBc.Decode<Payload>(attributes.JsonWebToken).Nic);

            var errors = new List<Result>();
            // Errors arrive through the callback. A good registration adds none and has status
            // code 3, a 20-character secret key and an expiry more than five days ahead.
            var registration = new SessionBc().CreateAppRegistration(jwt, Guid.NewGuid().ToString(), Number, new AppFingerprint { Brand = "Stand-in" }, errors.Add);
            Assert.Empty(errors);
            Assert.Equal("3", registration.StatusCode.Code);
            Assert.Equal(20, registration.SecretKey.Length);
            // The expiry comes as day-month-year text and is parsed with exactly that format.
            Assert.True(DateTime.ParseExact(registration.SecretKeyExpirationDate, "dd-MM-yyyy HH:mm:ss", null) > DateTime.Now.AddDays(5));
        }

        [Fact]
        public async Task UnauthorizedAndConflictReachTheHandlerWithTheServersMessage()
        {
            var results = new List<Result>();
            // A token that isn't a JWT gets null back and a single 401 result with the server's
            // message.
            Assert.Null(new SessionBc().CreateAppRegistration("not-a-jwt", "k1", Number, new AppFingerprint(), results.Add));
            Assert.Equal(("401", "Unauthorized"), (results.Single().Code, results.Single().Message));

            // The signing client sends its basic authorization; an account without a signature PIN has no certificate (409 with a body).
            await LogIn();
            var messages = new List<string>();
            // After login, the certificate request gets a 409 whose body message reaches the
            // callback, and null is returned.
            Assert.Null(await new DigitalSignatureDocumentBc().GetCertificate(Number, messages.Add));
            Assert.Equal("O utilizador não tem a assinatura digital ativa", messages.Single());
        }

        [Fact]
        public async Task ServerErrorAndUnreachableHostGiveTheGeneralMessages()
        {
            // A second server answers every request with 500; AuthenticateFa returns null and
            // reports the general request error.
            await using var failing = WebApplication.Create(new[] { "--urls", "http://127.0.0.1:0" });
            failing.Run(http => { http.Response.StatusCode = 500; return Task.CompletedTask; });
            await failing.StartAsync();
            var messages = new List<string>();
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", failing.Urls.First());
            Assert.Null(await new JwtAuthenticationBc().AuthenticateFa(Number, "1234", messages.Add));

            // Binding port 0 and then stopping the listener leaves a port with nothing listening,
            // so the connection fails and the connectivity message follows.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            Environment.SetEnvironmentVariable("IXTENO_SERVER_URL", "http://127.0.0.1:" + ((IPEndPoint)closed.LocalEndpoint).Port);
            closed.Stop();
            Assert.Null(await new JwtAuthenticationBc().AuthenticateFa(Number, "1234", messages.Add));
            // The two messages arrive in order, one for each failure.
            Assert.Equal(new[] { "Houve um erro no pedido. Tente novamente.", "Houve um erro no pedido, verifique a sua ligação à internet." }, messages);
        }
    }
}
