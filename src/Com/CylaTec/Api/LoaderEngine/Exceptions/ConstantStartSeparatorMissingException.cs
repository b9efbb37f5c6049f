using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
    class ConstantStartSeparatorMissingException : System.Exception
    {
        internal ConstantStartSeparatorMissingException() : base() {}

        public override string Message
        {
            get
            {
                return "The template is missing a constant start separator";
            }
        }
    }
}
