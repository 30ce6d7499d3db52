/*
 * INVALID is -1; CC starts at 1 and the rest follow as 2, 3 and 4.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum EnumSelfieCompareType
    {
        INVALID = -1,
        CC = 1,
        IRN,
        CCIRN,
        SelfieFacemap
    }
}
