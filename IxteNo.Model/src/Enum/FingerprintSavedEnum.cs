/*
 * WithFingerprint is an alias for Saved at 3; INVALID 0 is the default value.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum FingerprintSavedEnum
    {
        INVALID = 0,
        YES = 1,
        NO = 2,
        Saved = 3,
        WithFingerprint = Saved
    }
}
