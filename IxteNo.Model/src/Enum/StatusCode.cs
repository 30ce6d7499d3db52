/*
 * Gives service status names fixed integers. 200, 400, 401 and 500 reuse HTTP status numbers, and
 * INVALID_PIN at 703 has the same value as MobileApplicationStatusCode.InvalidPinForCMD.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum StatusCode
    {
        OK = 200,

        MOBILE_APP_STATUS_INACTIVE = 305,
        MOBILE_APP_SECRET_KEY_STATUS_ACTIVE = 306,
        MOBILE_APP_SECRET_KEY_STATUS_INACTIVE = 307,
        MOBILE_APP_SECRET_KEY_STATUS_EXPIRED = 308,

        BADREQUEST = 400,
        UNAUTHORIZED = 401,
        UNEXPECTED_EXCEPTION = 500,

        NO_AUTHENTICATION_REQUEST = 700,
        INVALID_PIN = 703,
        ACCOUNT_BLOCKED = 705,
        TAN_VALIDATION_FAILED = 708,

        NOT_OK = 900
    }
}
