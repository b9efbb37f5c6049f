/*
 * Raised when a flag tag closes with no text between its separators; Message returns constant
 * text.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class FlagNameMissingException : System.Exception
    {
        internal FlagNameMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_FLAG_NAME_MISSING;
            }
        }
    }
}
