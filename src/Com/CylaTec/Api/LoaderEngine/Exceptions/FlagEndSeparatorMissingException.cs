using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class FlagEndSeparatorMissingException : System.Exception
    {
        internal FlagEndSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return "The template is missing a flag end separator";
            }
        }
    }
}
