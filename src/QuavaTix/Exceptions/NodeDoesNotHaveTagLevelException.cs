using System;

namespace QuavaTix.Exceptions
{
    public class NodeDoesNotHaveTagLevelException : Exception
    {
        internal NodeDoesNotHaveTagLevelException() { }

        public
        override string Message
        {
            get
            {
                return "The node does not have a level attribute";
            }
        }
    }
}
