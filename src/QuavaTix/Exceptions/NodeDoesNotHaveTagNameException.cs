/*
 * Exception with a fixed message taken from Constant; its constructor is internal to this
 * assembly.
 */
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
                return Constant.EXCEPTION_NODE_DOES_NOT_HAVE_TAG_NAME;
            }
        }
    }
}
