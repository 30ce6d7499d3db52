/*
 * A request that pairs the mobile number and serial key with a registration id, all as strings.
 */
using IxteNo.Model.Entity;
using System;

namespace IxteNo.Model.Service
{
    public class FcmRegistrationRequest
    {
        public String MobileNumber { get; set; }
        public String MobileApplicationSerialKey { get; set; }
        public  String RegistrationId { get; set; }
    }
}
