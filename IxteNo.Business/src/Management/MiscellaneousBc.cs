/*
 * Keeps one local record of PIN lockout, push notification and security code state, reading and
 * writing it through MiscellaneousRepository. IncreaseFailedAttempt and RemoveFailedAttempts drive
 * a growing lockout that CanAuthenticate checks against the current time. The Insert overloads
 * build a new record holding only the given values. Most Update overloads load the current record
 * and copy chosen fields into a fresh object, replacing a few; fields an overload does not copy
 * are left at their defaults on that object. Those Update overloads read the record without a null
 * check, so they expect it to exist.
 */
using System;
using IxteNo.Model.Entity;
using IxteNo.Data.Components.Repository;

namespace IxteNo.Business.Management
{
    public class MiscellaneousBc
    {
        private MiscellaneousRepository miscellaneousData { get; set; }

        public MiscellaneousBc()
        {
            miscellaneousData = new MiscellaneousRepository();
        }

        /// <summary>
        /// No record or no block means true. While blocked, it returns true only once the local
        /// clock has passed BlockedTime; an equal time still counts as blocked.
        /// </summary>
        public bool CanAuthenticate()
        {
            Miscellaneous miscellaneous = Get();

            if (miscellaneous != null)
            {
                if (miscellaneous.IsBlocked)
                {
                    int compare = DateTime.Compare(DateTime.Now, miscellaneous.BlockedTime);
                    return compare > 0;
                }
            }

            return true;
        }

        public bool HasAny()
        {
            return miscellaneousData.HasAny();
        }

        public int DeleteAll()
        {
            return miscellaneousData.DeleteAll();
        }

        public Miscellaneous Get()
        {
            return miscellaneousData.Get();
        }

        /// <summary>
        /// Counts one more failure and recomputes the lock. With an existing count of 2,
        /// failedAttempts becomes 3, the lock is set and BlockedTime becomes now plus 3 minutes.
        /// Counts of 10 or more are capped to the last case, 1440 minutes. At 1 or 2 failures no
        /// case matches, so the record is unblocked with BlockedTime set to now.
        /// </summary>
        public void IncreaseFailedAttempt()
        {
            Miscellaneous miscellaneous = Get();

            bool isBlocked = false;
            int timSeconds = 0;

            if (miscellaneous != null)
            {

                int failedAttempts = miscellaneous.FailedAttemptsPin + 1;

                switch (Math.Min(failedAttempts, 10))
                {
                    case 3:
                        isBlocked = true;
                        timSeconds = 3;
                        break;
                    case 4:
                        isBlocked = true;
                        timSeconds = 5;
                        break;
                    case 5:
                        isBlocked = true;
                        timSeconds = 10;
                        break;
                    case 6:
                        isBlocked = true;
                        timSeconds = 30;
                        break;
                    case 7:
                        isBlocked = true;
                        timSeconds = 60;
                        break;
                    case 8:
                        isBlocked = true;
                        timSeconds = 240;
                        break;
                    case 9:
                        isBlocked = true;
                        timSeconds = 1440;
                        break;
                    case 10:
                        isBlocked = true;
                        timSeconds = 1440;
                        break;
                }

                miscellaneous.FailedAttemptsPin = failedAttempts;
                miscellaneous.IsBlocked = isBlocked;
                // timSeconds is passed to AddMinutes, so each value in the table above is a number
                // of minutes.
                miscellaneous.BlockedTime = DateTime.Now.AddMinutes(timSeconds);

                miscellaneousData.Update(miscellaneous);
            }
            else
            {
                // With no record yet, the first failure is stored as a count of 1 without a block.
                Miscellaneous newMiscellaneous = new Miscellaneous
                {
                    FailedAttemptsPin = 1
                };
                miscellaneousData.Insert(newMiscellaneous);
            }
        }

        /// <summary>
        /// Each Insert overload fills only the fields it takes; the rest keep the defaults of a new
        /// Miscellaneous.
        /// </summary>
        public int Insert(bool isPushNotification)
        {
            Miscellaneous miscellaneous = new Miscellaneous
            {
                IsPushNotification = isPushNotification
            };

            return miscellaneousData.Insert(miscellaneous);
        }

        public int Insert(Miscellaneous miscellaneous)
        {
            return miscellaneousData.Insert(miscellaneous);
        }

        public int Insert(string securityCode)
        {
            Miscellaneous miscellaneous = new Miscellaneous
            {
                SecurityCode = securityCode,
            };

            return miscellaneousData.Insert(miscellaneous);
        }

        public int Insert(string securityCode, string serviceProviderName)
        {
            Miscellaneous miscellaneous = new Miscellaneous
            {
                SecurityCode = securityCode,
                ServiceProviderName = serviceProviderName,
            };

            return miscellaneousData.Insert(miscellaneous);
        }

        public int Insert(string securityCode, string serviceProviderName, bool isPushNotification)
        {
            Miscellaneous miscellaneous = new Miscellaneous
            {
                SecurityCode = securityCode,
                ServiceProviderName = serviceProviderName,
                IsPushNotification = isPushNotification,
            };

            return miscellaneousData.Insert(miscellaneous);
        }

        /// <summary>
        /// Resets the count and the lock but leaves BlockedTime; CanAuthenticate ignores
        /// BlockedTime once IsBlocked is false.
        /// </summary>
        public void RemoveFailedAttempts()
        {
            Miscellaneous miscellaneous = Get();
            if (miscellaneous == null) return;
            miscellaneous.FailedAttemptsPin = 0;
            miscellaneous.IsBlocked = false;
            miscellaneousData.Update(miscellaneous);
        }

        public int Update(Miscellaneous miscellaneous)
        {
            return miscellaneousData.Update(miscellaneous);
        }

        /// <summary>
        /// Copies the lockout fields, security code and provider name into a new object and
        /// replaces IsPushNotification; InvalidOtp, the TOTP fields and the push request fields are
        /// not copied.
        /// </summary>
        public int Update(bool isPushNotification)
        {
            var validSession = Get();

            Miscellaneous miscellaneous = new Miscellaneous
            {
                Id = validSession.Id,
                BlockedTime = validSession.BlockedTime,
                FailedAttemptsPin = validSession.FailedAttemptsPin,
                IsBlocked = validSession.IsBlocked,
                SecurityCode = validSession.SecurityCode,
                ServiceProviderName = validSession.ServiceProviderName,
                IsPushNotification = isPushNotification
            };

            return miscellaneousData.Update(miscellaneous);
        }

        /// <summary>
        /// Keeps SecurityCode and InvalidOtp from the current record and writes the given code and
        /// time to SecurityCodeTopt and InvalidTopt instead.
        /// </summary>
        public int Update(string securityCode, DateTime invalid)
        {
            var validSession = Get();

            Miscellaneous miscellaneous = new Miscellaneous
            {
                Id = validSession.Id,
                BlockedTime = validSession.BlockedTime,
                FailedAttemptsPin = validSession.FailedAttemptsPin,
                IsBlocked = validSession.IsBlocked,
                SecurityCode = validSession.SecurityCode,
                ServiceProviderName = validSession.ServiceProviderName,
                IsPushNotification = validSession.IsPushNotification,
                InvalidOtp = validSession.InvalidOtp,
                SecurityCodeTopt = securityCode,
                InvalidTopt = invalid
            };

            return miscellaneousData.Update(miscellaneous);
        }


        /// <summary>
        /// Copies the widest set of fields of any overload, replacing SecurityCode,
        /// ServiceProviderName and InvalidOtp while keeping the push notification, process
        /// reference and mobile number values; SecurityCodeTopt is not among them.
        /// </summary>
        public int Update(string securityCode, string serviceProviderName, DateTime invalidOtp)
        {
            var validSession = Get();

            Miscellaneous miscellaneous = new Miscellaneous
            {
                Id = validSession.Id,
                BlockedTime = validSession.BlockedTime,
                FailedAttemptsPin = validSession.FailedAttemptsPin,
                IsBlocked = validSession.IsBlocked,
                ServiceProviderName = serviceProviderName,
                SecurityCode = securityCode,
                InvalidOtp = invalidOtp,
                InvalidTopt = validSession.InvalidTopt,
                IsPushNotification = validSession.IsPushNotification,
                PushNotificationType = validSession.PushNotificationType,
                PushNotificationRequestNumber = validSession.PushNotificationRequestNumber,
                OutdatedPushNotification = validSession.OutdatedPushNotification,
                SamlProcessRef = validSession.SamlProcessRef,
                MobileNumber = validSession.MobileNumber
            };

            return miscellaneousData.Update(miscellaneous);
        }

        /// <summary>
        /// Replaces the security code and provider name, keeping only Id, the lockout fields and
        /// IsPushNotification.
        /// </summary>
        public int Update(string securityCode, string serviceProviderName)
        {

            var validSession = Get();

            Miscellaneous miscellaneous = new Miscellaneous
            {
                Id = validSession.Id,
                BlockedTime = validSession.BlockedTime,
                FailedAttemptsPin = validSession.FailedAttemptsPin,
                IsBlocked = validSession.IsBlocked,
                IsPushNotification = validSession.IsPushNotification,
                ServiceProviderName = serviceProviderName,
                SecurityCode = securityCode
            };

            return miscellaneousData.Update(miscellaneous);
        }

        /// <summary>
        /// Same copy set as the overload above, but toRestart is written into IsPushNotification.
        /// </summary>
        public int Update(string securityCode, string serviceProviderName, bool toRestart)
        {

            var validSession = Get();

            Miscellaneous miscellaneous = new Miscellaneous
            {
                Id = validSession.Id,
                BlockedTime = validSession.BlockedTime,
                FailedAttemptsPin = validSession.FailedAttemptsPin,
                IsBlocked = validSession.IsBlocked,
                IsPushNotification = toRestart,
                ServiceProviderName = serviceProviderName,
                SecurityCode = securityCode
            };

            return miscellaneousData.Update(miscellaneous);
        }
    }
}
