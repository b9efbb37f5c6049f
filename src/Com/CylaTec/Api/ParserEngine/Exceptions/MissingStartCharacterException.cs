/*
 * Exception whose Message returns Constant.EXCEPTION_MISSING_START_CHARACTER; it is built without
 * arguments or an inner exception.
 */
using System;

namespace Com.CylaTec.Api.ParserEngine.Exceptions
{
    class MissingStartCharacterException : System.Exception
    {
        internal MissingStartCharacterException() :
            base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_MISSING_START_CHARACTER;
            }
        }
    }
}
