/*
 * Raised for input or options a formatter cannot handle; GetFormattedString substitutes a
 * placeholder.
 */
using System;

namespace G11nSDK
{
    class InvalidFormatException : Exception
    {
        public InvalidFormatException()
        {
        }
    }
}
