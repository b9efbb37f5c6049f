/*
 * Raised when an import end separator appears without a preceding import start; Message returns
 * constant text.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ImportStartSeparatorMissingException : System.Exception
    {
        internal ImportStartSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_IMPORT_START_SEPERATOR_MISSING;
            }
        }
    }
}
