using System;

namespace QuavaTix.Exceptions
{
    public class NodeDoesNotHaveTagException : Exception
    {
        internal NodeDoesNotHaveTagException() { }

        public
        override string Message
        {
            get
            {
                return "The node is not a tag node";
            }
        }
    }
}
