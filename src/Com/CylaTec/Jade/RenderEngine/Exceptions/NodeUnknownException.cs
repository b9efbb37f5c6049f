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
                return "The node was unknown";
            }
        }
    }
}
