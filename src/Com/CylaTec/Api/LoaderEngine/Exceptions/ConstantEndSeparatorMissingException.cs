/*
 * Raised when the constant and flag pass reaches the last section with a constant tag still open;
 * constant message.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ConstantEndSeparatorMissingException : System.Exception
    {
        internal ConstantEndSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_CONSTANT_END_SEPARATOR_MISSING;
            }
        }
    }
}
