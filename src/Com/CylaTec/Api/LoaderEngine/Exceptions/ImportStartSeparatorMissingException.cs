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
                return "The template is missing an import start separator";
            }
        }
    }
}
