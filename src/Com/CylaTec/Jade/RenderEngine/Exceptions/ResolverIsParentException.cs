/*
 * Raised when a parent resolver is asked for a text value, which only leaf resolvers hold.
 */
using System;

namespace Com.CylaTec.Jade.RenderEngine.Exceptions
{
    internal class ResolverIsParentException : Exception
    {
        internal ResolverIsParentException()
        {
        }

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_RESOLVER_IS_PARENT;
            }
        }
    }
}
