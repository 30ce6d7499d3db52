// Stand-in for the back end: the in-memory state (accounts, processes, app registrations, authorizations, SMS) and its own key, JWTs and signing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using IxteNo.Common.Generator;

namespace Server
{
    public class Account
    {
        public string Number { get; set; }
        public string Pin { get; set; }
        public string SignaturePin { get; set; }
        public string Nic { get; set; }
        public string Name { get; set; }
        public string DocType { get; set; }
        public string DocNumber { get; set; }
        public string DocNationality { get; set; }
        public string Email { get; set; }
        public bool TemporaryPin { get; set; }
        internal X509Certificate2 Certificate;
    }

    public class Sms
    {
        public string Number { get; set; }
        public string Text { get; set; }
        public DateTime Time { get; set; }
    }

    // An OTP sent by SMS for a login, a PIN change, a new account or a signature.
    public class OtpProcess
    {
        public string Id = Guid.NewGuid().ToString();
        public string Kind;
        public Account Account;
        public string Otp;
        public DateTime Created = DateTime.Now;
        public int Failures;
        public string NewPin;
        public List<byte[]> Hashes;
        public List<string> Names;
    }

    public class AppRegistration
    {
        public string SerialKey;
        public Account Account;
        public byte[] SecretKey;
        public DateTime Expiry;
        public string OperativeSystem;
        public string FcmRegistrationId;
    }

    // The new-account registry's process: mobile number and TAN, document, postal code, then the account.
    public class RegistryProcess
    {
        public string Id = Guid.NewGuid().ToString();
        public string Number;
        public string Tan;
        public int TanFailures;
        public bool TanValidated;
        public string UserId;
        public byte[] Front, Back;
        public string Nic;
        public string PostalCode;
        public string RequestId;
        public Account Pending;
        public bool IsDigitalSignature;
        public string Code;
        public int CodeFailures;
    }

    public class Authz
    {
        public string Number, RequestNumber;
        public Account Owner;
        public string ConsumerNic, ConsumerFirstName, ConsumerLastName;
        public string ConsumerCode, ConsumerNif, ConsumerDescription;
        public string InfoCode, InfoDescription, Validity, RequestDescription;
        public DateTime Created = DateTime.Now, Updated = DateTime.Now, Deadline;
        public string Status = "PENDING", RequestStatus = "PROCESSING";
        public DateTime? ResponseDate;
        public bool? Decision;
        public bool IsRead;
        public List<string> Attributes;
        public Dictionary<string, string> AdditionalInfo;
        public bool IsAuthentication => InfoCode == "PHONE_AUTHENT" || InfoCode == "QR_AUTHENT";
    }

    public class State
    {
        public const int JwtSeconds = 86400;
        public readonly List<Account> Accounts = new List<Account>();
        public readonly List<Sms> SmsSent = new List<Sms>();
        public readonly Dictionary<string, OtpProcess> Otps = new Dictionary<string, OtpProcess>();
        public readonly Dictionary<string, AppRegistration> Registrations = new Dictionary<string, AppRegistration>();
        public readonly Dictionary<string, RegistryProcess> RegistryProcesses = new Dictionary<string, RegistryProcess>();
        public readonly List<Authz> Authorizations = new List<Authz>();
        public readonly RSA Key = RSA.Create(2048);
        public readonly X509Certificate2 CaCertificate;
        // The signature service's own key and certificate, which the app encrypts the user id, signature PIN and code for.
        public readonly RSA ServiceKey = RSA.Create(2048);
        public readonly X509Certificate2 ServiceCertificate;
        public readonly string NordavanKey = Hex(16), NordavanSecret = Hex(32), LivenessToken = Hex(32);
        private int _counter;

        public State()
        {
            var request = new CertificateRequest("CN=Stand-in Signature CA, O=Stand-in, C=PT", Key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            CaCertificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5));
            ServiceCertificate = new CertificateRequest("CN=Stand-in Signature Service, O=Stand-in, C=PT", ServiceKey, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5));
        }

        #region Accounts and SMS
        public static string Digits(string number) => new string((number ?? "").Where(char.IsDigit).ToArray());

        public Account FindByNumber(string number)
        {
            var digits = Digits(number);
            return digits.Length == 0 ? null : Accounts.FirstOrDefault(a => Digits(a.Number) == digits);
        }

        public Account AddAccount(Account account)
        {
            if (string.IsNullOrWhiteSpace(account.Number) || string.IsNullOrWhiteSpace(account.Pin))
                throw new ArgumentException("an account needs a number and a PIN");
            if (FindByNumber(account.Number) != null)
                throw new ArgumentException("number already registered: " + account.Number);
            if (string.IsNullOrEmpty(account.Nic) && string.IsNullOrEmpty(account.DocNumber))
                account.Nic = Code(8);
            account.Name ??= "Titular " + (account.Nic ?? account.DocNumber);
            Accounts.Add(account);
            return account;
        }

        public void SendSms(string number, string text)
        {
            SmsSent.Add(new Sms { Number = number, Text = text, Time = DateTime.Now });
            Console.WriteLine($"[SMS to {number}] {text}");
        }

        public OtpProcess StartOtp(string kind, Account account, string text)
        {
            var process = new OtpProcess { Kind = kind, Account = account, Otp = Code(6) };
            Otps[process.Id] = process;
            SendSms(account.Number, $"{text}: {process.Otp}");
            return process;
        }
        #endregion

        #region Codes, TOTP and authorizations
        public static string Code(int digits) => string.Concat(Enumerable.Range(0, digits).Select(_ => RandomNumberGenerator.GetInt32(10)));
        public static string Hex(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();
        public string NextNumber(string prefix) => prefix + DateTime.Now.ToString("yyyyMMdd") + (++_counter).ToString("D5");

        // The app's own TOTP (IxteNo.Common): 60-second steps since the epoch, 6 digits, HMAC-SHA1 of the secret key.
        public static string Totp(byte[] key, long step) => TOTP.GenerateTOTP(key, step.ToString("X16"), 6);
        public static long Step(DateTime utc) => (long)(utc - DateTime.UnixEpoch).TotalMilliseconds / 60000;

        public bool CheckTotp(Account account, string otp)
        {
            var step = Step(DateTime.UtcNow);
            return !string.IsNullOrEmpty(otp) && Registrations.Values.Any(r => r.Account == account && r.Expiry > DateTime.Now
                && new[] { step - 1, step, step + 1 }.Any(s => Totp(r.SecretKey, s) == otp));
        }

        public Authz FindAuthz(string requestOrNumber, Account owner) =>
            Authorizations.FirstOrDefault(a => (a.RequestNumber == requestOrNumber || a.Number == requestOrNumber) && (owner == null || a.Owner == owner));

        public void Apply(Authz authz, bool accepted)
        {
            authz.RequestStatus = accepted ? "ACCEPTED" : "REFUSED";
            // An accepted phone authentication stays PENDING with its request ACCEPTED, as the app lists it; the others become ACTIVE.
            authz.Status = accepted ? (authz.InfoCode == "PHONE_AUTHENT" ? "PENDING" : "ACTIVE") : "REFUSED";
            authz.ResponseDate = authz.Updated = DateTime.Now;
            authz.Decision = null;
        }
        #endregion

        #region JWT and signing
        private static string B64Url(byte[] bytes) => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static byte[] FromB64Url(string text)
        {
            text = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(text + new string('=', (4 - text.Length % 4) % 4));
        }

        public string Jwt(IDictionary<string, object> claims)
        {
            claims["exp"] = DateTimeOffset.UtcNow.AddSeconds(JwtSeconds).ToUnixTimeSeconds();
            var head = B64Url(Encoding.UTF8.GetBytes("{\"alg\":\"RS256\",\"typ\":\"JWT\"}"));
            var body = B64Url(JsonSerializer.SerializeToUtf8Bytes(claims, Program.JsonOut));
            var signature = Key.SignData(Encoding.ASCII.GetBytes(head + "." + body), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return head + "." + body + "." + B64Url(signature);
        }

        // The payload of a JWT this stand-in issued and that has not expired, else null.
        public JsonNode ReadJwt(string jwt)
        {
            try
            {
                var parts = jwt.Split('.');
                if (parts.Length != 3 || !Key.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), FromB64Url(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    return null;
                var payload = JsonNode.Parse(FromB64Url(parts[1]));
                return payload["exp"].GetValue<long>() > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? payload : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        // The citizen's certificate (CN = name, SERIALNUMBER = BI + NIC) issued by the stand-in's CA for its own key; PEM chain leaf first.
        public string CertificateChain(Account account)
        {
            if (account.Certificate == null)
            {
                var name = new X500DistinguishedNameBuilder();
                name.AddCountryOrRegion("PT");
                name.Add("2.5.4.5", "BI" + (account.Nic ?? account.DocNumber), System.Formats.Asn1.UniversalTagNumber.PrintableString);
                name.AddCommonName(account.Name.Replace(",", " ").Replace("=", " "));
                var request = new CertificateRequest(name.Build(), Key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.NonRepudiation | X509KeyUsageFlags.DigitalSignature, true));
                account.Certificate = request.Create(CaCertificate, DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(2), RandomNumberGenerator.GetBytes(8));
            }
            return account.Certificate.ExportCertificatePem() + "\n" + CaCertificate.ExportCertificatePem();
        }

        private static readonly byte[] Sha256DigestInfo = { 48, 49, 48, 13, 6, 9, 96, 134, 72, 1, 101, 3, 4, 2, 1, 5, 0, 4, 32 };

        // RSA PKCS#1 v1.5 signature of a SHA-256 hash, given bare (32 bytes) or as its DigestInfo (51 bytes, as the app sends it); null for anything else.
        public byte[] Sign(byte[] hash)
        {
            if (hash.Length == 51 && hash.Take(19).SequenceEqual(Sha256DigestInfo))
                hash = hash.Skip(19).ToArray();
            return hash.Length == 32 ? Key.SignHash(hash, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1) : null;
        }
        #endregion
    }
}
