/*
 * Raised when an import start follows an unclosed one, or when the text ends inside an import tag.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ImportEndSeparatorMissingException : System.Exception
    {
        internal ImportEndSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_IMPORT_END_SEPERATOR_MISSING;
            }
        }
    }
}
