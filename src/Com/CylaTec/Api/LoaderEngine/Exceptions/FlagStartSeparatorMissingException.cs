/*
 * Raised when a flag end separator has no open flag start, or a constant tag is still open inside
 * it.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class FlagStartSeparatorMissingException : System.Exception
    {
        internal FlagStartSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_FLAG_START_SEPARATOR_MISSING;
            }
        }
    }
}
