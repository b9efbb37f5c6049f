/*
 * Thrown when a parent level is read from a tag that names a root item, as
 * RootNodeData.ParentLevel does.
 */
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
                return Constant.EXCEPTION_NODE_DOES_NOT_HAVE_TAG_LEVEL;
            }
        }
    }
}
