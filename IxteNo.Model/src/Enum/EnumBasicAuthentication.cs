/*
 * Only two distinct values: Polygon and AppEldeVan equal Nordavan 1, and Cmd and BAIISUsr equal
 * DigitalSignature 2.
 */
using System;

namespace IxteNo.Model.Enum
{
    public enum EnumBasicAuthentication
    {
        Nordavan = 1,
        DigitalSignature = 2,
        Polygon = Nordavan,
        AppEldeVan = Nordavan,
        Cmd = DigitalSignature,
        BAIISUsr = DigitalSignature
    }
}
