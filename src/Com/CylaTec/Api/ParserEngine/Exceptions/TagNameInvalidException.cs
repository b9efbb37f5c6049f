using System;

namespace Com.CylaTec.Api.ParserEngine.Exceptions
{
    class TagNameInvalidException : System.Exception
    {
        internal TagNameInvalidException() :
            base() {}

        public override string Message
        {
            get
            {
                return "The tag name is not valid";
            }
        }
    }
}
