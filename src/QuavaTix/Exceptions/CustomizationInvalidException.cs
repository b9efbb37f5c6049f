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
                return "The customization changes to the special characters and/or preprocessing instructions is not valid because two or more values are not unique";
            }
        }
    }
}
