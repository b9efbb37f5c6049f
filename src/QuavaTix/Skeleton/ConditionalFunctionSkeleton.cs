/*
 * Binds a path to a conditional delegate, so the pair can be used as a
 * ConditionalFunctionPathInterface. Invoke passes the node extender to the delegate and returns
 * its Boolean as is, and the path is read-only once constructed.
 */
using System;

using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Function;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
  internal class ConditionalFunctionSkeleton : ConditionalFunctionPathInterface
  {
    private AbstractPath m_path;
    private ConditionalFunctionDelegate m_conditionalFunctionDelegate;

    internal ConditionalFunctionSkeleton(AbstractPath path, ConditionalFunctionDelegate conditionalFunctionDelegate)
    {
      m_path = path;
      m_conditionalFunctionDelegate = conditionalFunctionDelegate;
    }

    public Boolean Invoke(NodeExtender nodeExtender)
    {
      return m_conditionalFunctionDelegate.Invoke(nodeExtender);
    }

    public AbstractPath Path
    {
      get
      {
        return m_path;
      }
    }
  }
}
