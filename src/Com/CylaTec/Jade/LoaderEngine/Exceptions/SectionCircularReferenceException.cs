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
                return "The document has circular references";
            }
        }
    }
}
