/*
 * Exception with a fixed message taken from Constant; it can only be created inside this assembly.
 */
using System;

namespace QuavaTix.Exceptions
{
    public class CustomizationInvalidException : Exception
    {
        internal CustomizationInvalidException() { }

        public
        override string Message
        {
            get
            {
                return Constant.EXCEPTION_CUSTOMIZATION_INVALID;
            }
        }
    }
}
