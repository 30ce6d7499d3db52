/*
 * Runs the business and repository classes against a real SQLite file, set up through
 * DataTestPlatform before every test. The tables outlive a single test, so each test first clears
 * what it will read, with DeleteAll or DeleteCredentials, before inserting. The tests cover the
 * session row, the PIN failure counter and its lock-out, the stored codes and their expiry,
 * single-row tables, and the credential wrapper.
 */
using System;
using System.IO;
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Data.ConnectionService;
using IxteNo.Data.Interfaces.Repository;
using IxteNo.Model.Entity;
using Xamarin.Forms;
using Xunit;

namespace IxteNo.Tests.Data
{
    [Collection("Device")]
    public class DataTests
    {
        public DataTests()
        {
            // xUnit builds a new instance for each test, so the services are registered again
            // before every one.
            DataTestPlatform.Init();
        }

        [Fact]
        public void SessionIsStoredInTheDatabaseFileAndEndsWhenNotAuthenticated()
        {
            new SessionBc().DeleteAll();
            var key = new byte[] { 1, 2, 3 };
            var expiry = new DateTime(2030, 1, 2, 3, 4, 5);
            // Insert returns the number of rows written, here 1.
            Assert.Equal(1, new SessionBc().Insert(new Session { MobileNumber = "+351 912345678", SecretKey = key, SecretKeyDate = expiry, IsAuthenticated = true }));

            var sessionBc = new SessionBc();
            var stored = sessionBc.Get();
            // Number and expiry are compared together as a tuple; the key array is checked on its
            // own line so its contents are compared.
            Assert.Equal(("+351 912345678", expiry), (stored.MobileNumber, stored.SecretKeyDate));
            Assert.Equal(key, stored.SecretKey);
            Assert.True(sessionBc.CheckUserAuthentication());
            // The file in the folder ISQLite reports shows the session went to disk.
            Assert.True(File.Exists(Path.Combine(DependencyService.Get<ISQLite>().DirectoryDb, SQLiteConnectionService.DatabaseFileName)));

            stored.IsAuthenticated = false;
            // The row is still there, since Update reports one row changed.
            Assert.Equal(1, sessionBc.Update(stored));
            Assert.False(sessionBc.CheckUserAuthentication());
            // The test expects HasAny to be false once the only session is no longer
            // authenticated, although its row still exists.
            Assert.False(sessionBc.HasAny());
        }

        [Fact]
        public void PinLockOutGrowsWithFailuresAndIsClearedByASuccess()
        {
            var miscellaneousBc = new MiscellaneousBc();
            miscellaneousBc.DeleteAll();
            miscellaneousBc.Insert("123456", "Serviço");

            miscellaneousBc.IncreaseFailedAttempt();
            miscellaneousBc.IncreaseFailedAttempt();
            // Two failures still allow authentication; the third blocks it.
            Assert.True(miscellaneousBc.CanAuthenticate());

            miscellaneousBc.IncreaseFailedAttempt();
            Assert.False(miscellaneousBc.CanAuthenticate());
            var blocked = miscellaneousBc.Get();
            Assert.Equal(3, blocked.FailedAttemptsPin);
            // The block ends about three minutes after the third failure; the lower bound leaves
            // room for the time the calls took.
            Assert.InRange(blocked.BlockedTime, DateTime.Now.AddMinutes(2.9), DateTime.Now.AddMinutes(3));

            // Clearing the failures lifts the block at once.
            miscellaneousBc.RemoveFailedAttempts();
            Assert.True(miscellaneousBc.CanAuthenticate());
            miscellaneousBc.IncreaseFailedAttempt();
            var afterSuccess = miscellaneousBc.Get();
            // The count restarts from zero after clearing, so one failure gives 1 and no block,
            // and the code inserted at the start is still kept.
            Assert.Equal((1, false, "123456"), (afterSuccess.FailedAttemptsPin, afterSuccess.IsBlocked, afterSuccess.SecurityCode));

            // From the tenth failure on, each one blocks again.
            for (var failures = 9; failures <= 10; failures++)
            {
                // Setting the count to 9 and then 10, and unblocking by hand, makes the following
                // IncreaseFailedAttempt the tenth and then the eleventh failure.
                afterSuccess.FailedAttemptsPin = failures;
                afterSuccess.IsBlocked = false;
                miscellaneousBc.Update(afterSuccess);
                miscellaneousBc.IncreaseFailedAttempt();
                Assert.False(miscellaneousBc.CanAuthenticate());
            }
        }

        [Fact]
        public void FirstFailedAttemptStartsTheCount()
        {
            var miscellaneousBc = new MiscellaneousBc();
            miscellaneousBc.DeleteAll();

            // The table is empty here, so this first failure has to create the row that Get reads
            // back.
            miscellaneousBc.IncreaseFailedAttempt();

            Assert.Equal(1, miscellaneousBc.Get().FailedAttemptsPin);
            Assert.True(miscellaneousBc.CanAuthenticate());
        }

        [Fact]
        public void GeneratedTotpIsKeptWithItsExpiry()
        {
            var miscellaneousBc = new MiscellaneousBc();
            miscellaneousBc.DeleteAll();
            miscellaneousBc.Insert("otp-1");
            var expiry = new DateTime(2030, 1, 1, 0, 1, 0);

            // The two-argument Update stores the offline code and its expiry and leaves
            // SecurityCode as inserted.
            miscellaneousBc.Update("654321", expiry);

            var stored = miscellaneousBc.Get();
            Assert.Equal(("654321", expiry, "otp-1"), (stored.SecurityCodeTopt, stored.InvalidTopt, stored.SecurityCode));

            // A new online code keeps the offline code's expiry and a push message not yet opened.
            stored.IsPushNotification = true;
            stored.PushNotificationType = Model.Enum.PushNotificationType.Authorization;
            stored.PushNotificationRequestNumber = "request-1";
            miscellaneousBc.Update(stored);
            // The date passed here is four minutes past the stored expiry, yet the assert below
            // still expects the first expiry.
            miscellaneousBc.Update("otp-2", null, expiry.AddMinutes(4));
            stored = miscellaneousBc.Get();
            Assert.Equal(("otp-2", expiry, true, Model.Enum.PushNotificationType.Authorization, "request-1"),
                (stored.SecurityCode, stored.InvalidTopt, stored.IsPushNotification, stored.PushNotificationType, stored.PushNotificationRequestNumber));
        }

        [Fact]
        public void SingleRowValuesAreReplacedInPlace()
        {
            var fcmTokenBc = new FcmTokenBc();
            // The table is cleared through the repository, so CreateFcmToken starts from an empty
            // table.
            new FcmTokenRepository().DeleteAll();
            Assert.True(fcmTokenBc.CreateFcmToken("token-1", false));
            Assert.True(fcmTokenBc.Update("token-2", true));
            // Get reads a single row, so the second token must have replaced the first.
            Assert.Equal(("token-2", true), (fcmTokenBc.Get().Token, fcmTokenBc.Get().IsDeviceConnected));

            var jwtAuthenticationRepository = new JwtAuthenticationRepository();
            jwtAuthenticationRepository.DeleteAll();
            jwtAuthenticationRepository.Insert("process-1");
            // Update returns 1, the one row changed, and a new repository instance reads the value
            // back from the file.
            Assert.Equal(1, jwtAuthenticationRepository.Update("process-2"));
            Assert.Equal("process-2", new JwtAuthenticationRepository().Get().ProcessId);
        }

        [Fact]
        public void CredentialsAreReadBackFromTheCredentialService()
        {
            // Starts from an empty store, because a save never overwrites a property that is
            // already kept.
            CredentialServiceBc.DeleteCredentials();
            CredentialServiceBc.SavePropertyAndData("Password", "1234");
            CredentialServiceBc.SavePropertyAndData("DocType", "CC");
            // The user name is not passed in, so it reads back as the constant that
            // CredentialServiceBc supplies.
            Assert.Equal(("EldeVanMobile", "1234", "CC"), (CredentialServiceBc.Username, CredentialServiceBc.Password, CredentialServiceBc.DocTypeKey));
            Assert.True(CredentialServiceBc.DoCredentialsExist());

            CredentialServiceBc.DeleteCredentials();
            Assert.False(CredentialServiceBc.DoCredentialsExist());
        }
    }
}
