using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ConstantEndSeparatorMissingException : System.Exception
    {
        internal ConstantEndSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return "The template is missing a constant end separator";
            }
        }
    }
}
