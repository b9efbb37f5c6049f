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
                return "The resolver is not a parent";
            }
        }
    }
}
