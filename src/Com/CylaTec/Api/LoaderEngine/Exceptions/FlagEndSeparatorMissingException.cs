/*
 * Raised when the last section is reached while a flag tag is still open; Message returns constant
 * text.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class FlagEndSeparatorMissingException : System.Exception
    {
        internal FlagEndSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_FLAG_END_SEPARATOR_MISSING;
            }
        }
    }
}
