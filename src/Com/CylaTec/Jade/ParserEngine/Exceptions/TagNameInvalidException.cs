/*
 * Raised for a tag name containing a non-letter or a special character not allowed at that point.
 */
using System;

namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
    internal class TagNameInvalidException : Exception
    {
        internal TagNameInvalidException()
        {
        }

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_TAG_NAME_INVALID;
            }
        }
    }
}
