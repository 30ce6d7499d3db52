/*
 * INVALID 0 is the default; YES and NO are 1 and 2.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum MacAddressSavedEnum
    {
        INVALID = 0,
        YES = 1,
        NO = 2
    }
}
