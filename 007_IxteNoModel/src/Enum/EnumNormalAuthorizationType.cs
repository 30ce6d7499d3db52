using System;

namespace IxteNo.Model.Enum
{
    public enum EnumNormalAuthorizationType
    {
        DadosCC = 1,
        CCSitPro = 2,
        CCSitProCo = 3
    }
}
