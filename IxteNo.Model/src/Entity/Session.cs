/*
 * A SQLite session row whose dates and expiry are nullable, so an absent value stays null instead
 * of a default.
 */
using SQLite;
using System;

namespace IxteNo.Model.Entity
{
    public class Session
    {
        /// <summary>
        /// This is a primary key without AutoIncrement, so the caller must set Id, and inserting
        /// two rows with the same Id fails on the key constraint.
        /// </summary>
        [PrimaryKey]   
        public virtual int Id { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual byte[] SecretKey { get; set; }
        public virtual DateTime? SecretKeyDate { get; set; }
        public virtual string SerialKey { get; set; }
        public virtual bool IsAuthenticated { get; set; }
        public virtual string JsonWebToken { get; set; }

        public virtual string AccessToken { get; set; }
        public virtual double? ExpiresIn { get; set; }
        public virtual DateTime? ExpiresDate { get; set; }
    }
}
