/*
 * Pairs an attribute name with its translations, held as ASCodeDesc code and description items.
 */
using System;
using System.Collections.Generic;

namespace IxteNo.Model.AuthorizationEntity
{
    public class Attribute
    {
        public string AttributeName { get; set; }
        public IEnumerable<ASCodeDesc> Translations { get; set; }
    }
}
