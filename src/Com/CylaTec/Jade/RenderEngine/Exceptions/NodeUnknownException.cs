/*
 * Raised when a node is neither content nor any of the five tag kinds while a resolver tree is
 * built.
 */
using System;

namespace Com.CylaTec.Jade.RenderEngine.Exceptions
{
    internal class NodeUnknownException : Exception
    {
        internal NodeUnknownException()
        {
        }

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_NODE_UNKNOWN;
            }
        }
    }
}
