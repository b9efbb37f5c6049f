/*
 * Raised when a constant tag closes with no text between its separators; Message returns constant
 * text.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ConstantNameMissingException : System.Exception
    {
        internal ConstantNameMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_CONSTANT_NAME_MISSING;
            }
        }
    }
}
