/*
 * Pairs a path with an outputs delegate behind OutputsFunctionPathInterface. Invoke passes the
 * node extender straight to the delegate and returns whatever string array it produces. The path
 * cannot change after construction.
 */
using System;

using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Function;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
  internal class OutputsFunctionSkeleton : OutputsFunctionPathInterface
  {
    private AbstractPath m_path;
    private OutputsFunctionDelegate m_outputsFunctionDelegate;

    internal OutputsFunctionSkeleton(AbstractPath path, OutputsFunctionDelegate outputsFunctionDelegate)
    {
      m_path = path;
      m_outputsFunctionDelegate = outputsFunctionDelegate;
    }

    public String[] Invoke(NodeExtender nodeExtender)
    {
      return m_outputsFunctionDelegate.Invoke(nodeExtender);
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
