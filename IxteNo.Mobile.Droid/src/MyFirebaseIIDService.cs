/*
 * Receives Firebase instance-ID token refreshes on Android and keeps the locally stored FCM token,
 * and the server registration, in step with them. OnTokenRefresh hands the new token to
 * SendRegistrationToServer, which checks the session and the connectivity. A 401 reply from the
 * registration call sends control to UnauthorizedAction, which signs the user out locally.
 */
using IxteNo.Business.Management;
using IxteNo.Common.Constants;
using IxteNo.Model.Service;
using Android.App;
using Android.Util;
using Firebase.Iid;
using Xamarin.Essentials;

namespace IxteNo.Mobile.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";

        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Log.Debug( TAG, "Refreshed token: " + refreshedToken );
            SendRegistrationToServer( refreshedToken );
        }

        readonly SessionBc _sessionBc = new SessionBc();
        readonly FcmTokenBc _fcmTokenBc = new FcmTokenBc();
        // Without a session, the token is only stored. With a session and a connection, the server
        // is told only when the token differs from the stored one. Offline, the token is stored or
        // updated with false as the flag, and no server call is made.
        void SendRegistrationToServer( string fcmToken )
        {

            var userData = _sessionBc.Get();
            var anyToken = _fcmTokenBc.Get();
            if( Connectivity.NetworkAccess == NetworkAccess.Internet )
            {
                if( userData == null )
                {
                    _fcmTokenBc.CreateFcmToken( fcmToken, true );
                }
                else if( anyToken.Token != fcmToken )
                {
                    _fcmTokenBc.Update( fcmToken, true );
                    _fcmTokenBc.FcmRegistration( userData.JsonWebToken, userData.MobileNumber, userData.SerialKey, fcmToken, UnauthorizedAction );
                }
            }
            else
            {
                if( userData == null )
                {
                    _fcmTokenBc.CreateFcmToken( fcmToken, false );
                }
                else
                {
                    _fcmTokenBc.Update( fcmToken, false );
                }
            }
        }

        // A 401 reply clears the stored credentials first and then all local session data.
        void UnauthorizedAction( IxteNo.Model.Service.Result result )
        {
            if( result.Code == "401" )
            {
                // check if exists credentials on account store
                if( CredentialServiceBc.DoCredentialsExist() )
                {
                    // delete credentials on account store
                    CredentialServiceBc.DeleteCredentials();
                }

                // deletes entire user data from database
                new SessionBc().DeleteAll();
            }
        }
    }
}
