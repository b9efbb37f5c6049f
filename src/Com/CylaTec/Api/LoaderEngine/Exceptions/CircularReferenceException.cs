/*
 * Raised by DocumentLoader when an import names a template still being expanded; its Message
 * returns constant text.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class CircularReferenceException : System.Exception
    {
        internal CircularReferenceException() : base() {}

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_SECTION_CIRCULAR_REFERENCE;
            }
        }
    }
}
