/*
 * Raised when an import tag closes with no name between its separators; Message returns constant
 * text.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ImportNameMissingException : System.Exception
    {
        internal ImportNameMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_IMPORT_NAME_MISSING;
            }
        }
    }
}
