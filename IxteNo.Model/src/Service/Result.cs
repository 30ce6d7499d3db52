/*
 * A status pair of a code and a message, both strings.
 */
using System;

namespace IxteNo.Model.Service
{
    public class Result
    {
        public String Code { get; set; }
        public String Message { get; set; }

    }
}
