/*
 * Exception with no data whose Message always returns the fixed
 * Constant.EXCEPTION_SECTION_CIRCULAR_REFERENCE text; only this assembly can construct it.
 */
using System;

namespace Com.CylaTec.Jade.LoaderEngine.Exceptions
{
    class SectionCircularReferenceException : Exception
    {
        internal SectionCircularReferenceException() { }
        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_SECTION_CIRCULAR_REFERENCE;
            }
        }
    }
}
