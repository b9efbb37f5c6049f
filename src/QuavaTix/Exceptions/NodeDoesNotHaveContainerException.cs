/*
 * Exception whose message is always the fixed Constant text, whatever the state. Its internal
 * constructor means only this assembly can throw it.
 */
using System;

namespace QuavaTix.Exceptions
{
    /// <remarks>
    /// This exception type is immutable.
    /// </remarks>
    public class NodeDoesNotHaveContainerException : Exception
    {
        internal NodeDoesNotHaveContainerException()
        {
        }

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_NODE_DOES_NOT_HAVE_CONTAINER;
            }
        }
    }
}
