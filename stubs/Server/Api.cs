// Stand-in for the back end: the endpoints that IxteNo.DataClient's REST clients call, one host, the path telling the services apart.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using static Server.Program;

namespace Server
{
    public static class Api
    {
        private const string Auth = "/OAuth/Service/AuthenticationJWT.svc/";
        private const string Resource = "/OAuthResourceServer/Service/ResourceJWT.svc/";
        private const string AppRegistry = "/Registry.Frontend/Rest/MobileApplicationRestApi.svc/";
        private const string OtpRegistry = "/Gartaro.Registry.Frontend/Rest/MobileApplicationRestApi.svc/";
        private const string Authorizations = "/AuthorizationSystemFrontend/authorizationsystem/frontend/";
        private const string JoinToCmd = "/Registry.Frontend/Rest/App/MobileApplicationOperations.svc/";
        private const string NordaVan = "/Registry.Frontend/Rest/Polygon/NordaVanOperations.svc/";
        private const string Signature = "/Authentication.Frontend/AppSCMDService.svc/";
        private const string DateFormat = "yyyy-MM-dd HH:mm";

        public class Res { public string Code { get; set; } public string Message { get; set; } }
        public class CodeDesc { public string Code { get; set; } public string Desc { get; set; } }
        private static Res R(string code, string message) => new Res { Code = code, Message = message };
        private static CodeDesc CD(string code, string desc) => new CodeDesc { Code = code, Desc = desc };
        private static bool ValidPin(string pin) => pin != null && Regex.IsMatch(pin, "^[0-9]{4,8}$");

        public static void Map(WebApplication app, State s)
        {
            #region Authentication (AuthenticateFaRestClient) and resource (ResourceFaRestClient)
            Post(app, s, Auth + "authenticateFA", c =>
            {
                if (string.IsNullOrEmpty(c["username"]) || string.IsNullOrEmpty(c["password"]))
                    return new { Result = R("2", "Os campos não podem estar vazios"), ProcessId = (string)null };
                var account = s.FindByNumber(c["username"]);
                if (account == null)
                    return new { Result = R("4", "Registo inexistente"), ProcessId = (string)null };
                if (account.Pin != c["password"])
                    return new { Result = R("703", "PIN inválido"), ProcessId = (string)null };
                if (account.TemporaryPin)
                {
                    var temporary = new OtpProcess { Kind = "temporary", Account = account };
                    s.Otps[temporary.Id] = temporary;
                    return new { Result = R("819", "PIN temporário"), ProcessId = temporary.Id };
                }
                return new { Result = R("200", "OK"), ProcessId = s.StartOtp("login", account, "Código de autenticação").Id };
            });

            Post(app, s, Auth + "validateOTPFA", c =>
            {
                var process = Otp(s, c["processId"], "login");
                if (process == null)
                    return new { Result = R("900", "Processo de autenticação inexistente"), JsonWebToken = (string)null };
                var failure = CheckOtp(s, process, c["code"]);
                if (failure != null)
                    return new { Result = failure, JsonWebToken = (string)null };
                return new { Result = R("200", "OK"), JsonWebToken = Login(s, process) };
            });

            Post(app, s, Auth + "ChangeTemporaryPin", c =>
            {
                var account = s.FindByNumber(c["username"]);
                if (account == null || account.Pin != c["oldPin"])
                    return new { Result = R("703", "PIN inválido"), ProcessId = (string)null };
                if (!ValidPin(c["newPin"]))
                    return new { Result = R("2", "O novo PIN deve ter entre 4 e 8 dígitos"), ProcessId = (string)null };
                var process = s.StartOtp("changepin", account, "Código para alterar o PIN");
                process.NewPin = c["newPin"];
                return new { Result = R("200", "OK"), ProcessId = process.Id };
            });

            Post(app, s, Auth + "ChangePinConfirmation", c =>
            {
                var process = Otp(s, c["changeProcessId"], "changepin");
                if (process == null || process.NewPin != c["newPin"] || process.Account != s.FindByNumber(c["username"]))
                    return new { Result = R("900", "Pedido de alteração de PIN inválido"), JsonWebToken = (string)null };
                var failure = CheckOtp(s, process, c["code"]);
                if (failure != null)
                    return new { Result = R("900", failure.Message), JsonWebToken = (string)null };
                process.Account.Pin = process.NewPin;
                process.Account.TemporaryPin = false;
                return new { Result = R("200", "OK"), JsonWebToken = Login(s, process) };
            });

            Post(app, s, Resource + "resourceJWT", c =>
            {
                var account = AccountOf(s, c["token"]);
                if (account == null)
                    return Unauthorized;
                var claims = new Dictionary<string, object>();
                foreach (var name in List(c.Body?["attributesName"]))
                {
                    var value = name.Split('/').Last() switch
                    {
                        "NIC" => account.Nic,
                        "DocType" => account.DocType,
                        "DocNumber" => account.DocNumber,
                        "DocNationality" => account.DocNationality,
                        "NumeroTelemovel" => account.Number,
                        _ => null
                    };
                    if (value != null)
                        claims[name] = value;
                }
                return new { JsonWebToken = s.Jwt(claims) };
            });
            #endregion

            #region App registry (ApplicationRegistrationRestClient) and OTP registry (MobileApplicationRestClient)
            Post(app, s, AppRegistry + "CreateAppRegistrationWithJwtV2", c => WithJwt(s, c, account =>
            {
                if (s.FindByNumber(c["MobileNumber"]) != account)
                    return new { SecretKey = (byte[])null, SecretKeyExpirationDate = (string)null, StatusCode = R("6", "Número de telemóvel inválido") };
                if (string.IsNullOrEmpty(c["OperativeSystem"]) || string.IsNullOrEmpty(c["MobileApplicationSerialKey"]))
                    return new { SecretKey = (byte[])null, SecretKeyExpirationDate = (string)null, StatusCode = R("7", "Pedido de registo inválido") };
                var registration = new AppRegistration { SerialKey = c["MobileApplicationSerialKey"], Account = account, OperativeSystem = c["OperativeSystem"] };
                s.Registrations[registration.SerialKey] = registration;
                return NewKey(registration);
            }));

            Post(app, s, AppRegistry + "GenerateKeyWithJwt", c => WithJwt(s, c, account =>
            {
                var serialKey = c.Body is JsonValue value ? value.ToString() : c["MobileApplicationSerialKey"];
                var registration = Registration(s, serialKey, account);
                if (registration == null)
                    return new { SecretKey = (byte[])null, SecretKeyExpirationDate = (string)null, StatusCode = R("11", "Registo da aplicação inexistente") };
                return NewKey(registration);
            }));

            Post(app, s, AppRegistry + "FcmRegistrationWithJwt", c => WithJwt(s, c, account =>
            {
                var registration = Registration(s, c["MobileApplicationSerialKey"], account);
                if (registration == null)
                    return R("11", "Registo da aplicação inexistente");
                registration.FcmRegistrationId = c["RegistrationId"];
                return R("3", "OK");
            }));

            Post(app, s, OtpRegistry + "OtpWithJwtV2", c => WithJwt(s, c, account =>
            {
                var registration = Registration(s, c["MobileApplicationSerialKey"], account);
                if (registration == null)
                    return new { Otp = (string)null, ServiceProvider = (string)null, statusCode = "11", HasAuthenticationProcess = false, isEIDASAuthentication = (bool?)null };
                if (registration.Expiry <= DateTime.Now)
                    return new { Otp = (string)null, ServiceProvider = (string)null, statusCode = "308", HasAuthenticationProcess = false, isEIDASAuthentication = (bool?)null };
                var pending = s.Authorizations.LastOrDefault(a => a.Owner == account && a.InfoCode == "PHONE_AUTHENT" && a.Status == "PENDING"
                    && a.RequestStatus == "PROCESSING" && a.Deadline > DateTime.Now);
                return new
                {
                    Otp = State.Totp(registration.SecretKey, State.Step(DateTime.UtcNow)),
                    ServiceProvider = pending == null ? "" : ConsumerName(pending),
                    statusCode = "200",
                    HasAuthenticationProcess = false,
                    isEIDASAuthentication = (bool?)false
                };
            }));

            Post(app, s, OtpRegistry + "ValidateBiometricAuthOTP", c => WithJwt(s, c, account =>
            {
                if (!s.CheckTotp(account, c["Otp"]))
                    return new { ValidateBiometricAuthOTPResult = R("17", "O código introduzido está inválido") };
                var pending = s.FindAuthz(c["SamlProcessRef"] ?? "", account);
                if (pending != null && pending.Status == "PENDING" && pending.RequestStatus == "PROCESSING")
                    s.Apply(pending, true);
                return new { ValidateBiometricAuthOTPResult = R("200", "OK") };
            }));

            foreach (var path in new[] { OtpRegistry, NordaVan })
                Post(app, s, path + "CheckIRNResponseStatus", c =>
                {
                    var process = Registry(s, c["processId"]);
                    return new
                    {
                        CheckIRNResponseStatusResult = process == null ? R("404", "Processo inexistente")
                            : process.Nic == null ? R("400", "Documento de identificação não validado") : R("200", "OK")
                    };
                });

            Post(app, s, OtpRegistry + "ValidatePostalCode", c =>
            {
                var process = Registry(s, c["processId"]);
                if (process == null)
                    return new { CheckIRNResponseStatusResult = R("404", "Processo inexistente") };
                if (!Regex.IsMatch(c["postalCode"] ?? "", "^[0-9]{4}$") || !Regex.IsMatch(c["suffix"] ?? "", "^[0-9]{3}$"))
                    return new { CheckIRNResponseStatusResult = R("400", "Código postal inválido") };
                process.PostalCode = c["postalCode"] + "-" + c["suffix"];
                return new { CheckIRNResponseStatusResult = R("200", "OK") };
            });
            #endregion

            #region Authorizations (AuthorizationsRestClient)
            Post(app, s, Authorizations + "list/authorizations/byowner", c => WithJwt(s, c, account =>
            {
                var foreign = c.Body?["foreignOwner"];
                if (!string.IsNullOrEmpty(c["ownerNic"]) ? c["ownerNic"] != account.Nic : Str(foreign, "documentId") != account.DocNumber)
                    return new { Result = CD("INVALID_OWNER", "O titular não corresponde à sessão"), Authorizations = new object[0] };
                var types = c.Body?["informationTypes"] is JsonArray ? List(c.Body["informationTypes"]) : null;
                var onlyValid = c.Body?["onlyValid"] is JsonValue v && v.TryGetValue(out bool b) && b;
                return new
                {
                    Result = CD("SUCCESS", "Sucesso"),
                    Authorizations = s.Authorizations.Where(a => a.Owner == account && (!onlyValid || IsValid(a)) && (types == null || types.Contains(a.InfoCode)))
                        .OrderByDescending(a => a.Created).Select(ToJson).ToList()
                };
            }));

            Post(app, s, Authorizations + "list/authorization/byrequestnumber", c => WithJwt(s, c, account =>
            {
                var authz = s.FindAuthz(c["requestNumber"], account);
                return authz == null ? new { Result = CD("AUTH_REQUEST_NOT_FOUND", "Pedido inexistente"), Authorization = (object)null }
                    : new { Result = CD("SUCCESS", "Sucesso"), Authorization = ToJson(authz) };
            }));

            Post(app, s, Authorizations + "notification/reply", c => WithJwt(s, c, account =>
            {
                var authz = s.FindAuthz(c["requestNumber"] ?? c["authorizationNumber"], account);
                var refused = Unanswerable(authz);
                if (refused != null)
                    return new { Result = refused, RequestNumber = c["requestNumber"] };
                var accepted = c.Body["accepted"]?.GetValue<bool>() == true;
                if (accepted && !string.IsNullOrEmpty(c["validity"]))
                    authz.Validity = c["validity"];
                // A phone authentication, and a refused QR authentication, take effect now; the others wait for the owner's TOTP at validate/otp.
                if (authz.InfoCode == "PHONE_AUTHENT" || (authz.InfoCode == "QR_AUTHENT" && !accepted))
                    s.Apply(authz, accepted);
                else
                    authz.Decision = accepted;
                return new { Result = CD("SUCCESS", "Sucesso"), RequestNumber = authz.RequestNumber };
            }));

            Post(app, s, Authorizations + "validate/otp", c => WithJwt(s, c, account =>
            {
                var authz = s.FindAuthz(c["requestNumber"], account);
                var refused = Unanswerable(authz);
                if (refused != null)
                    return new { Result = R(refused.Code, refused.Desc), RequestNumber = c["requestNumber"], Token = (string)null };
                if (!s.CheckTotp(account, c["otp"]))
                    return new { Result = R("INVALID_OTP", "O código de segurança não é válido"), RequestNumber = authz.RequestNumber, Token = (string)null };
                var accepted = authz.Decision ?? true;
                s.Apply(authz, accepted);
                var token = s.Jwt(new Dictionary<string, object>
                {
                    ["requestNumber"] = authz.RequestNumber, ["authorizationNumber"] = authz.Number, ["owner"] = account.Nic ?? account.DocNumber, ["accepted"] = accepted
                });
                return new { Result = R("SUCCESS", "Sucesso"), RequestNumber = authz.RequestNumber, Token = token };
            }));

            Post(app, s, Authorizations + "update/markasread", c => WithJwt(s, c, account =>
            {
                var authz = s.FindAuthz(c["authorizationNumber"], account);
                if (authz == null)
                    return new { Result = CD("AUTH_NOT_FOUND", "Autorização inexistente"), AuthorizationNumber = c["authorizationNumber"] };
                authz.IsRead = true;
                return new { Result = CD("SUCCESS", "Sucesso"), AuthorizationNumber = authz.Number };
            }));

            Post(app, s, Authorizations + "cancel", c => WithJwt(s, c, account =>
            {
                var authz = s.FindAuthz(c["authorizationNumber"], account);
                if (authz == null)
                    return new { Result = CD("AUTH_NOT_FOUND", "Autorização inexistente") };
                if (authz.Status != "ACTIVE" && authz.Status != "PENDING")
                    return new { Result = CD("AUTH_NOT_CANCELLABLE", "A autorização já não está ativa") };
                authz.Status = "CANCELLED_BY_OWNER";
                authz.Updated = DateTime.Now;
                return new { Result = CD("CANCELLED", "Cancelada") };
            }));
            #endregion

            #region New-account registry (NordaVanRestClient) and account creation (JoinToCMDRestClient)
            app.MapGet(NordaVan + "GetPolygonSystemCredentials", (Microsoft.AspNetCore.Http.HttpContext http) => Write(http, new
            {
                XNordavanKey = s.NordavanKey,
                XNordavanSecret = s.NordavanSecret,
                NordavanAuthPublicKey = Convert.ToBase64String(s.Key.ExportSubjectPublicKeyInfo()),
                NordavanAuthLivenessToken = s.LivenessToken,
                NordavanServerAuthUrl = $"{http.Request.Scheme}://{http.Request.Host}/nordavan/"
            }));

            Post(app, s, NordaVan + "ValidateMobileNumber", c =>
            {
                if (string.IsNullOrWhiteSpace(c["Prefix"]) || string.IsNullOrWhiteSpace(c["Number"]) || c["TermsAndConditions"] != "true")
                    return new { Status = false, Code = "400", Message = "INVALID_REQUEST", ProcessId = (string)null };
                var number = c["Prefix"] + " " + c["Number"];
                if (s.FindByNumber(number) != null)
                    return new { Status = false, Code = "099", Message = "MOBILE_NUMBER_ALREADY_REGISTERED", ProcessId = (string)null };
                var process = new RegistryProcess { Number = number, Tan = State.Code(6) };
                s.RegistryProcesses[process.Id] = process;
                s.SendSms(number, "Código de segurança: " + process.Tan);
                return new { Status = true, Code = "200", Message = "TAN_SENT", ProcessId = process.Id };
            });

            Post(app, s, NordaVan + "ValidateTanCode", c =>
            {
                var process = Registry(s, c["ProcessId"]);
                if (process == null)
                    return new { Status = false, Code = "104", Message = "PROCESS_NOT_FOUND" };
                if (process.TanFailures >= 3)
                    return new { Status = false, Code = "707", Message = "TAN_MAX_ATTEMPTS" };
                if (c["Code"] != process.Tan)
                    return ++process.TanFailures >= 3 ? new { Status = false, Code = "707", Message = "TAN_MAX_ATTEMPTS" }
                        : new { Status = false, Code = "708", Message = "TAN_VALIDATION_FAILED" };
                process.TanValidated = true;
                return new { Status = true, Code = "200", Message = "TAN_VALIDATED" };
            });

            Post(app, s, NordaVan + "CreateUser", c =>
            {
                var process = Registry(s, c["ProcessId"]);
                if (process == null || !process.TanValidated)
                    return new { Status = false, Data = (object)null };
                process.UserId ??= Guid.NewGuid().ToString();
                return new { Status = true, Data = (object)new { Id = process.UserId } };
            });

            Post(app, s, NordaVan + "ValidateDocument", c =>
            {
                var process = Registry(s, c["ProcessId"], c["UserId"]);
                if (process == null)
                    return new { Status = false, Code = "401", Message = "ERROR_UNAUTHORIZED" };
                process.Front = Image(c["Front"]) ?? new byte[0];
                process.Back = Image(c["Back"]) ?? new byte[0];
                process.Nic = null;
                return new { Status = true, Code = "200", Message = "DOCUMENT_RECEIVED" };
            });

            Post(app, s, NordaVan + "GetValidateDocumentResultPooling", c =>
            {
                var process = Registry(s, c["ProcessId"], c["UserId"]);
                if (process == null)
                    return new { Status = false, Code = "401", Message = "ERROR_UNAUTHORIZED", Nic = (string)null, CanSign = false };
                if (process.Front == null)
                    return new { Status = false, Code = "201", Message = "DOCUMENT_PENDING", Nic = (string)null, CanSign = false };
                if (process.Front.Length == 0 || process.Back.Length == 0 || process.Front.SequenceEqual(process.Back))
                    return new { Status = false, Code = "200", Message = "PROCESSED_FIELDS_VALIDATION_FAILED", Nic = (string)null, CanSign = false };
                // No OCR here: the card's civil number is derived from the front photo, so the same photo always gives the same citizen.
                process.Nic ??= (BitConverter.ToUInt32(SHA256.HashData(process.Front), 0) % 100000000).ToString("D8");
                return new { Status = true, Code = "200", Message = "DOCUMENT_VALIDATED_WITH_SUCCESS", Nic = process.Nic, CanSign = true };
            });

            foreach (var name in new[] { "SelfieCompare", "LivenessValidation" })
                Post(app, s, NordaVan + name, c => Registry(s, c["ProcessId"]) == null
                    ? new { Status = false, Code = "401", Message = "ERROR_UNAUTHORIZED" } : new { Status = true, Code = "200", Message = "OK" });

            Post(app, s, NordaVan + "CheckCMDStatus", c =>
            {
                var account = s.Accounts.FirstOrDefault(a => a.Nic != null && a.Nic == c["Nic"]);
                var message = account == null ? "CMD_NOT_FOUND" : account.SignaturePin != null ? "CMD_WITH_SIGNATURE_ALREADY_EXISTS" : "CMD_ALREADY_EXISTS";
                return new { Status = true, Code = account != null ? "409" : "200", Message = message, IsCmdActive = account != null };
            });

            Post(app, s, JoinToCmd + "CreateCmdAccount", c =>
            {
                var process = Registry(s, c["processId"]);
                var citizen = c.Body?["citizen"];
                var isDigitalSignature = citizen?["isDigitalSignature"]?.GetValue<bool>() == true;
                var pin = c["pin"] ?? c.Http.Request.Headers["Pin"].ToString();
                var signaturePin = c["signaturePin"] ?? c.Http.Request.Headers["SignaturePin"].ToString();
                var documentNic = (citizen?["documents"] as JsonArray)?.Select(d => Str(d, "value")).FirstOrDefault();
                if (process == null || !process.TanValidated || process.Nic == null || (documentNic != null && documentNic != process.Nic)
                    || !ValidPin(pin) || (isDigitalSignature && !ValidPin(signaturePin)))
                    return CmdResponse("3", "Pedido inválido");
                // The citizen's own earlier account (same NIC) is replaced, so its number and email are free to take.
                if (s.FindByNumber(process.Number) is Account taken && taken.Nic != process.Nic)
                    return CmdResponse("17", "O número de telemóvel já está registado");
                var email = Str(citizen, "email");
                if (!string.IsNullOrEmpty(email) && s.Accounts.Any(a => a.Nic != process.Nic && string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase)))
                    return CmdResponse("34", "O email já está registado");
                process.Pending = new Account { Number = process.Number, Pin = pin, SignaturePin = isDigitalSignature ? signaturePin : null, Nic = process.Nic, Email = email };
                process.RequestId = c["requestId"];
                process.IsDigitalSignature = isDigitalSignature;
                process.Code = State.Code(6);
                process.CodeFailures = 0;
                s.SendSms(process.Number, (isDigitalSignature ? "Código de ativação da assinatura digital: " : "Código de ativação da Chave Móvel Digital: ") + process.Code);
                return CmdResponse("1", "Código enviado");
            });

            Post(app, s, JoinToCmd + "ValidateTan", c => Activate(s, c["processId"], c["requestId"], c["tan"]));
            Post(app, s, JoinToCmd + "ValidateOtp", c => Activate(s, c["processId"], c["requestId"], c["code"]));
            #endregion

            #region Signature service (DigitalSignatureDocumentService)
            Post(app, s, Signature + "GetCertificate", c =>
            {
                var account = Signer(s, c["UserId"]);
                return account?.SignaturePin == null ? new Reply(409, R("404", "O utilizador não tem a assinatura digital ativa")) : s.CertificateChain(account);
            });

            Post(app, s, Signature + "SCMDSign", c => StartSigning(s, c["UserId"], c["Pin"], new[] { c["Hash"] }, new[] { c["DocName"] }));

            Post(app, s, Signature + "SCMDMultipleSign", c =>
            {
                var documents = (c.Body?["Documents"] as JsonArray ?? new JsonArray()).ToList();
                return StartSigning(s, Str(c.Body?["User"], "UserId"), Str(c.Body?["User"], "Pin"),
                    documents.Select(d => Str(d, "Hash")).ToArray(), documents.Select(d => Str(d, "Name")).ToArray());
            });

            Post(app, s, Signature + "ValidateOtp", c =>
            {
                var process = Otp(s, c["ProcessId"], "sign");
                if (process == null)
                    return new { Status = new { ProcessId = c["ProcessId"], Code = "404", Message = "Processo de assinatura inexistente" } };
                var failure = CheckOtp(s, process, Readable(s, c["Code"]));
                if (failure != null)
                    return new { Status = new { ProcessId = process.Id, Code = "802", Message = failure.Message } };
                s.Otps.Remove(process.Id);
                var signatures = process.Hashes.Select(s.Sign).ToList();
                return new
                {
                    Signature = signatures[0],
                    ArrayOfHashStructure = signatures.Select((signature, i) => new { Hash = Convert.ToBase64String(signature), Name = process.Names[i], id = i.ToString(), Certificate = (string)null }).ToList(),
                    certificate = s.CertificateChain(process.Account),
                    Status = new { ProcessId = process.Id, Code = "200", Message = "OK" }
                };
            });
            #endregion
        }

        #region Helpers
        private static OtpProcess Otp(State s, string id, string kind) =>
            id != null && s.Otps.TryGetValue(id, out var process) && process.Kind == kind ? process : null;

        // Null when the code is right; else the error the app shows (16 expired, 17 wrong, 708 too many tries, which ends the process).
        private static Res CheckOtp(State s, OtpProcess process, string code)
        {
            if (DateTime.Now > process.Created.AddMinutes(5))
            {
                s.Otps.Remove(process.Id);
                return R("16", "O código encontra-se expirado");
            }
            if (code == process.Otp)
                return null;
            if (++process.Failures < 3)
                return R("17", "O código introduzido está inválido");
            s.Otps.Remove(process.Id);
            return R("708", "Excedeu o número de tentativas, por favor volte a autenticar-se");
        }

        private static string Login(State s, OtpProcess process)
        {
            s.Otps.Remove(process.Id);
            return s.Jwt(new Dictionary<string, object>
            {
                ["access_token"] = State.Hex(16), ["token_type"] = "Bearer", ["expires_in"] = State.JwtSeconds, ["sub"] = process.Account.Number
            });
        }

        private static Account AccountOf(State s, string jwt)
        {
            var payload = string.IsNullOrEmpty(jwt) ? null : s.ReadJwt(jwt.StartsWith("Bearer ") ? jwt.Substring(7) : jwt);
            return payload?["access_token"] == null ? null : s.FindByNumber(payload["sub"]?.ToString());
        }

        private static object WithJwt(State s, Call c, Func<Account, object> handler)
        {
            var account = AccountOf(s, c.Http.Request.Headers.Authorization.ToString());
            return account == null ? Unauthorized : handler(account);
        }

        private static readonly Reply Unauthorized = new Reply(401, R("401", "Unauthorized"));

        private static AppRegistration Registration(State s, string serialKey, Account account) =>
            serialKey != null && s.Registrations.TryGetValue(serialKey, out var registration) && registration.Account == account ? registration : null;

        private static object NewKey(AppRegistration registration)
        {
            registration.SecretKey = RandomNumberGenerator.GetBytes(20);
            registration.Expiry = DateTime.Now.AddDays(90);
            return new
            {
                SecretKey = registration.SecretKey,
                SecretKeyExpirationDate = registration.Expiry.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                StatusCode = R("3", "OK")
            };
        }

        private static RegistryProcess Registry(State s, string processId, string userId = null) =>
            processId != null && s.RegistryProcesses.TryGetValue(processId, out var process) && (userId == null || process.UserId == userId) ? process : null;

        private static byte[] Image(string data)
        {
            try
            {
                var start = data?.IndexOf("base64,") ?? -1;
                return string.IsNullOrEmpty(data) ? null : Convert.FromBase64String(start >= 0 ? data.Substring(start + 7) : data);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static object CmdResponse(string code, string message, bool active = false, bool signature = false) =>
            new { Code = code, IsCmdActive = active, IsSignatureActive = signature, Message = message, TemporaryPin = (string)null };

        // ValidateTan / ValidateOtp of the account creation: "1" creates the account, "8" wrong code, "9" too many tries, "2" unknown request.
        private static object Activate(State s, string processId, string requestId, string code)
        {
            var process = Registry(s, processId);
            if (process?.Pending == null || process.RequestId != requestId)
                return CmdResponse("2", "Pedido inexistente");
            if (code != process.Code)
            {
                if (++process.CodeFailures < 3)
                    return CmdResponse("8", "Código inválido");
                process.Pending = null;
                return CmdResponse("9", "Excedeu o número de tentativas");
            }
            s.Accounts.RemoveAll(a => a.Nic == process.Pending.Nic);
            var account = s.AddAccount(process.Pending);
            s.RegistryProcesses.Remove(process.Id);
            return CmdResponse("1", "Conta criada", true, account.SignaturePin != null);
        }

        // The user id, PIN and code reach the signature service encrypted for its certificate (RSA, PKCS#1 v1.5, base64);
        // a value that does not decrypt with its key is read as it is (plain text, e.g. sent with curl).
        private static string Readable(State s, string value)
        {
            try
            {
                return Encoding.UTF8.GetString(s.ServiceKey.Decrypt(Convert.FromBase64String(value), RSAEncryptionPadding.Pkcs1));
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException || e is ArgumentNullException)
            {
                return value;
            }
        }

        // The signer by phone number or NIC.
        private static Account Signer(State s, string userId)
        {
            var plain = Readable(s, userId);
            return plain == null ? null : s.FindByNumber(plain) ?? s.Accounts.FirstOrDefault(a => a.Nic == plain);
        }

        private static object StartSigning(State s, string userId, string pin, string[] hashes, string[] names)
        {
            var account = Signer(s, userId);
            if (account?.SignaturePin == null)
                return new { ProcessId = (string)null, Code = "404", Message = "O utilizador não tem a assinatura digital ativa", Field = "UserId", FieldValue = (string)null };
            if (Readable(s, pin) != account.SignaturePin)
                return new { ProcessId = (string)null, Code = "703", Message = "PIN de assinatura inválido", Field = "Pin", FieldValue = (string)null };
            var bytes = new List<byte[]>();
            foreach (var hash in hashes)
            {
                try { bytes.Add(Convert.FromBase64String(hash ?? "")); } catch (FormatException) { bytes.Add(new byte[0]); }
                if (s.Sign(bytes.Last()) == null)
                    return new { ProcessId = (string)null, Code = "400", Message = "Hash inválido", Field = "Hash", FieldValue = hash };
            }
            var process = s.StartOtp("sign", account, "Código de assinatura" + (names.Length == 1 && names[0] != null ? " de " + names[0] : ""));
            process.Hashes = bytes;
            process.Names = names.ToList();
            return new { ProcessId = process.Id, Code = "200", Message = "OTP enviado", Field = (string)null, FieldValue = (string)null };
        }

        private static CodeDesc Unanswerable(Authz authz) =>
            authz == null ? CD("AUTH_REQUEST_NOT_FOUND", "Pedido inexistente")
            : authz.Status != "PENDING" || authz.RequestStatus != "PROCESSING" ? CD("AUTH_REQUEST_ALREADY_ANSWERED", "O pedido já foi respondido")
            : authz.Deadline <= DateTime.Now ? CD("AUTH_REQUEST_EXPIRED", "O prazo de resposta terminou") : null;

        private static bool IsValid(Authz a) =>
            a.Status == "ACTIVE" && (a.Validity == null || !DateTime.TryParseExact(a.Validity, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var until) || until > DateTime.Now);

        private static string ConsumerName(Authz a) => a.ConsumerDescription ?? (a.ConsumerFirstName + " " + a.ConsumerLastName).Trim();

        private static readonly Dictionary<string, string> Descriptions = new Dictionary<string, string>
        {
            ["ACTIVE"] = "Ativa", ["PENDING"] = "Pendente", ["REFUSED"] = "Recusada", ["CANCELLED_BY_OWNER"] = "Cancelada pelo titular",
            ["PROCESSING"] = "Em processamento", ["ACCEPTED"] = "Aceite"
        };

        private static object Citizen(string nic, string docType, string docNationality, string docNumber, string firstName, string lastName) => new
        {
            NIC = nic,
            ForeignCitizenId = docNumber == null ? null : new { documentType = docType, countryCode = docNationality, documentId = docNumber },
            CitizenName = new { FirstName = firstName, LastName = lastName }
        };

        // An authorization as the app reads it (IxteNo.Model AuthorizationEntity.Authorization).
        public static object ToJson(Authz a)
        {
            var names = a.Owner.Name.Split(' ', 2);
            return new
            {
                AuthorizationNumber = a.Number,
                Validity = a.Validity,
                CreateDate = a.Created.ToString(DateFormat),
                UpdateDate = a.Updated.ToString(DateFormat),
                IsValid = IsValid(a),
                AuthorizationType = CD(a.IsAuthentication ? "AUTHENTICATION" : "NORMAL", a.IsAuthentication ? "Autenticação" : "Autorização"),
                AuthorizationStatus = CD(a.Status, Descriptions.GetValueOrDefault(a.Status, a.Status)),
                Owner = new { Citizen = Citizen(a.Owner.Nic, a.Owner.DocType, a.Owner.DocNationality, a.Owner.Nic == null ? a.Owner.DocNumber : null, names[0], names.Length > 1 ? names[1] : "") },
                Consumer = new
                {
                    SubjectType = a.ConsumerNic != null ? "Citizen" : "Entity",
                    Citizen = a.ConsumerNic == null ? null : Citizen(a.ConsumerNic, null, null, null, a.ConsumerFirstName, a.ConsumerLastName),
                    Entity = a.ConsumerNic != null ? null : new { Code = a.ConsumerCode, NIF = a.ConsumerNif, Description = a.ConsumerDescription }
                },
                InformationType = new { Code = a.InfoCode, Description = a.InfoDescription, RequiresAdditionalInfo = a.AdditionalInfo != null },
                AdditionalInfo = a.AdditionalInfo?.Select(p => new { Key = p.Key, Value = p.Value }).ToList(),
                RequestNumber = a.RequestNumber,
                ReplyDeadline = a.Deadline.ToString(DateFormat),
                AuthorizationRequests = new[]
                {
                    new { RequestNumber = a.RequestNumber, RequestStatus = CD(a.RequestStatus, Descriptions[a.RequestStatus]), RequestDescription = a.RequestDescription, ResponseDate = a.ResponseDate?.ToString(DateFormat) }
                },
                // Only a pending authorization still waits for a reply; an answered one has no reply deadline to pass.
                IsReplyDeadlineExpired = a.Status == "PENDING" ? (bool?)(a.Deadline <= DateTime.Now) : null,
                Attributes = a.Attributes?.Select(n => new { AttributeName = n, Translations = new[] { CD("pt", n) } }).ToList(),
                IsReadByOwner = a.IsRead
            };
        }
        #endregion
    }
}
