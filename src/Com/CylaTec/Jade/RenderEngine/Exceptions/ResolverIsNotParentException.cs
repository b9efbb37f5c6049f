/*
 * Raised when a leaf resolver is asked for children, which only parent resolvers have.
 */
using System;

namespace Com.CylaTec.Jade.RenderEngine.Exceptions
{
    internal class ResolverIsNotParentException : Exception
    {
        internal ResolverIsNotParentException()
        {
        }

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_RESOLVER_IS_NOT_PARENT;
            }
        }
    }
}
