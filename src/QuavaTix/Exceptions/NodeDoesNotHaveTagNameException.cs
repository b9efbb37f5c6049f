using System;

namespace QuavaTix.Exceptions
{
    public class NodeDoesNotHaveTagNameException : Exception
    {
        internal NodeDoesNotHaveTagNameException() { }

        public
        override string Message
        {
            get
            {
                return "The node does not have a name attribute";
            }
        }
    }
}
