/*
 * Thrown by ComponentResolver for a child node of none of the six known kinds.
 */
using System;

namespace Com.CylaTec.Api.RenderEngine.Exceptions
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
