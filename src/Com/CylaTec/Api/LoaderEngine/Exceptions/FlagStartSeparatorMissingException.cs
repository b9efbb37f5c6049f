using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class FlagStartSeparatorMissingException : System.Exception
    {
        internal FlagStartSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return "The template is missing a flag start separator";
            }
        }
    }
}
