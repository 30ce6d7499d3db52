/*
 * Wraps the local FCM token store and the remote registration call. Get, CreateFcmToken and Update
 * go to FcmTokenRepository, while FcmRegistration packs the mobile number, serial key and token
 * into a request and sends it, with the caller's JSON web token, through
 * ApplicationRegistrationRestClient.
 */
using IxteNo.Data.Components.Repository;
using IxteNo.DataClient.Clients;
using IxteNo.Model.Entity;
using IxteNo.Model.Service;
using System;

namespace IxteNo.Business.Management
{
    public class FcmTokenBc
    {
        private FcmTokenRepository _fcmTokenRepository { get; set; }
        private readonly MobileApplicationRestClient _mobileApplicationRestClient = new MobileApplicationRestClient();
        private readonly ApplicationRegistrationRestClient _applicationRegistrationRestClient = new ApplicationRegistrationRestClient();

        public FcmTokenBc()
        {
            _fcmTokenRepository = new FcmTokenRepository();
        }

        public FcmToken Get()
        {
            return _fcmTokenRepository.Get();
        }

        /// <summary>
        /// Passes errorHandler through unchanged, so failure reporting is left to the REST client;
        /// the token travels as RegistrationId.
        /// </summary>
        public Result FcmRegistration(string jsonWebToken, string mobileNumber, string mobileApplicationSerialKey, string fcmToken, Action<Result> errorHandler = null)
        {
            var request = new FcmRegistrationRequest
            {
                MobileNumber = mobileNumber,
                MobileApplicationSerialKey = mobileApplicationSerialKey,
                RegistrationId = fcmToken
            };

            return _applicationRegistrationRestClient.FcmRegistration(jsonWebToken, request, errorHandler);
        }

        /// <summary>
        /// Rejects a null or empty token before touching storage, and reports success only when the
        /// repository says exactly one row was inserted; 0 or any other count gives false.
        /// </summary>
        public bool CreateFcmToken(string token, bool isDeviceConnected)
        {
            if (string.IsNullOrEmpty(token))
                throw new ArgumentException("Method params cannot be null or empty");

            int result = _fcmTokenRepository.Insert(token, isDeviceConnected);

            if (result == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same contract as CreateFcmToken but for an existing row: true only when the repository
        /// reports exactly one row updated.
        /// </summary>
        public bool Update(string token, bool isDeviceConnected)
        {
            if (string.IsNullOrEmpty(token))
                throw new ArgumentException("Method params cannot be null or empty");

            int result = _fcmTokenRepository.Update(token, isDeviceConnected);

            if (result == 1)
            {
                return true;
            }
            return false;
        }
    }
}
