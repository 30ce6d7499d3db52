/*
 * Wraps the locally stored session record and the app registration REST client. Construction
 * builds a fresh repository and REST clients for every instance. Registration takes mobile number,
 * serial key and token from the caller, while secret-key generation reads them from the stored
 * session. The expiry and authentication checks read that same record, and an unauthenticated
 * record is wiped as a side effect of the check.
 */
using System;
using IxteNo.Data.Components.Repository;
using IxteNo.DataClient.Clients;
using IxteNo.Model.Entity;
using IxteNo.Model.Service;
using Xamarin.Forms;
using IxteNo.Model.Geral;
using System.Linq;

namespace IxteNo.Business.Management
{
    public class SessionBc
    {
        private SessionRepository _sessionRepository { get; set; }
        MobileApplicationRestClient _mobileApplicationRestClient = new MobileApplicationRestClient();
        ApplicationRegistrationRestClient _applicationRegistrationRestClient = new ApplicationRegistrationRestClient();

        public SessionBc()
        {
            _sessionRepository = new SessionRepository();
        }

        public bool HasAny()
        {
            return _sessionRepository.HasAny();
        }

        /// <summary>
        /// Checks whether the secret key has a valid expiration date
        /// At least 5 days from expiring
        /// </summary>
        public bool CheckSecretKeyExpirationDate()
        {
            var session = _sessionRepository.Get();
            // Moves the threshold five days before the stored date: a key dated day 20 gives a
            // threshold of day 15. SecretKeyDate.Value throws when the date is null, and a missing
            // session throws before that.
            var localDateToCompare = session.SecretKeyDate.Value.AddDays(-5);
            var secretKeyDateCompare = DateTime.Compare(DateTime.Now, localDateToCompare);

            // Strictly before the threshold: from the threshold instant onward the result is
            // false.
            return (secretKeyDateCompare < 0);
        }

        /// <summary>
        /// Checks if the user's session is active and authenticated
        /// </summary>
        public bool CheckUserAuthentication()
        {
            var session = _sessionRepository.Get();

            if (session != null)
            {
                // A stored but unauthenticated session triggers DeleteAll, removing every row
                // rather than just this one, so later calls take the null branch and return false.
                if (!session.IsAuthenticated)
                {
                    _sessionRepository.DeleteAll();
                    return false;
                }

                return session.IsAuthenticated;
            }

            return false;
        }


        public CreateAppRegistrationResponse CreateAppRegistration(string jsonWebToken, string mobileApplicationSerialKey, string username, AppFingerprint appFingerprint, Action<Result> errorHandler)
        {
            try
            {
                // Only username is checked. The exception thrown here is caught below and turned
                // into the generic error response, so callers get a response object, not an
                // exception.
                if (string.IsNullOrEmpty(username))
                {
                    throw new ArgumentException("Method params cannot be null or empty");
                }

                // Platform name reported by Xamarin.Forms at runtime for the device the app is
                // running on.
                var operativeSystem = Device.RuntimePlatform;

                // The username is sent as MobileNumber. A null appFingerprint throws while the
                // fingerprint data is copied, and that also ends in the catch.
                var request = new AppRegistrationRequest()
                {
                    MobileApplicationSerialKey = mobileApplicationSerialKey,
                    MobileNumber = username,
                    OperativeSystem = operativeSystem,
                    AppFingerprint = new FingerprintData
                    {
                        Brand = appFingerprint.Brand,
                        Guid = appFingerprint.Guid,
                        Model = appFingerprint.Model,
                        OperatingSystem = appFingerprint.OperatingSystem,
                        OperatingSystemVersion = appFingerprint.OperatingSystemVersion
                    }
                };

                return _applicationRegistrationRestClient.CreateAppRegistration(jsonWebToken, request, errorHandler);
            }
            catch (Exception)
            {
                // Every exception, the argument check included, becomes the internal-server-error
                // code rendered as a string; errorHandler is not called on this path.
                return new CreateAppRegistrationResponse()
                {
                    StatusCode = new Result
                    {
                        Code = ((int)StatusCode.DefaultInternalServerError).ToString(),
                        Message = "Não foi possível criar o registro da sua aplicação, pff tente mais tarde"
                    }
                };
            }
        }

        public bool Delete()
        {
            var result = _sessionRepository.Delete();
            // A positive repository result counts as success, so a result of zero reports false.
            return (result > 0);
        }

        public bool DeleteAll()
        {
            var result = _sessionRepository.DeleteAll();
            return (result > 0);
        }

        public Session Get()
        {
            return _sessionRepository.Get();
        }

        public int Insert(Session session)
        {
            return _sessionRepository.Insert(session);
        }

        public int Update(Session session)
        {
            return _sessionRepository.Update(session);
        }

        public CreateAppRegistrationResponse GenerateSecretKey(Action<Result> errorHandler)
        {
            // The session is used without a null check, so this throws when none is stored. Its
            // token, mobile number and serial key all come from that single stored record.
            var session = _sessionRepository.Get();

            var request = new GeneralRequest()
            {
                MobileNumber = session.MobileNumber,
                MobileApplicationSerialKey = session.SerialKey,
            };

            return _applicationRegistrationRestClient.GenerateSecretKey(session.JsonWebToken, request, errorHandler);
        }
    }
}
