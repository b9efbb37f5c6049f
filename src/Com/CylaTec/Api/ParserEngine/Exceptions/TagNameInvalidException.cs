/*
 * Thrown by tag states for a character not allowed in or after a tag name; constant message.
 */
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
                return Constant.EXCEPTION_TAG_NAME_INVALID;
            }
        }
    }
}
