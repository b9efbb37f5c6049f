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
                return "The template is missing an import end separator";
            }
        }
    }
}
