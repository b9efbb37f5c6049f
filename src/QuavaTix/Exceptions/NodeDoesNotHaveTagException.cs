/*
 * Exception with a fixed message taken from Constant. ContentNode.Name throws it, because a
 * content node has no tag.
 */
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
                return Constant.EXCEPTION_NODE_DOES_NOT_HAVE_TAG;
            }
        }
    }
}
