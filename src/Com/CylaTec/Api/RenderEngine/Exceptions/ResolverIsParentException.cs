/*
 * Thrown when Value is read on a ComponentResolver; Message is the fixed text.
 */
using System;

namespace Com.CylaTec.Api.RenderEngine.Exceptions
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
