/*
 * Authorization type codes numbered 1 to 6; the default 0 has no name.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum EnumNormalAuthorizationType
    {
        DadosCC = 1,
        CCSitPro = 2,
        CCSitProCo = 3,
        ALL_ATTRIBUTES = 4,
        ALL_ATTRIBUTES_NATIONAL = 5,
        PERSONAL_ATTRIBUTES = 6
    }
}
