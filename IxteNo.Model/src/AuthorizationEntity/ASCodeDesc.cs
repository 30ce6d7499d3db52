/*
 * A generic code and description pair that Authorization uses for its type and status, and
 * Attribute for translations.
 */
using IxteNo.Model.Enum;


namespace IxteNo.Model.AuthorizationEntity
{
    public class ASCodeDesc
    {
        public string Code { get; set; }
        public string Desc { get; set; }
    }

}
