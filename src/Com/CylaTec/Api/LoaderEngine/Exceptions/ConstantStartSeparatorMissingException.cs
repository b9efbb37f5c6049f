/*
 * Raised when a constant end separator has no open constant start, or a flag tag is still open
 * inside it.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ConstantStartSeparatorMissingException : System.Exception
    {
        internal ConstantStartSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_CONSTANT_START_SEPARATOR_MISSING;
            }
        }
    }
}
