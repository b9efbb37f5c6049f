using System;

namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
    internal class ParentTagCannotHaveNameException : Exception
    {
        internal ParentTagCannotHaveNameException()
        {
        }

        public override string Message
        {
            get
            {
                return "The parent tag cannot have a name";
            }
        }
    }
}
