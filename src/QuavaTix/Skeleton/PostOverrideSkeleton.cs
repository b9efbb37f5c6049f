/*
 * Adapts a post-override delegate to PostOverridePathInterface, with the path fixed at
 * construction. Invoke hands the node extender and the caller's values list to the delegate as the
 * same list object, so changes the delegate makes are seen by the caller.
 */
using System.Collections.Generic;

using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Override;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
  internal class PostOverrideSkeleton : PostOverridePathInterface
  {
    private AbstractPath m_path;
    private PostOverrideDelegate m_postOverrideDelegate;

    internal PostOverrideSkeleton(AbstractPath path, PostOverrideDelegate postOverrideDelegate)
    {
      m_path = path;
      m_postOverrideDelegate = postOverrideDelegate;
    }

    public AbstractPath Path
    {
      get
      {
        return m_path;
      }
    }

    public void Invoke(NodeExtender nodeExtender, List<object> values)
    {
      m_postOverrideDelegate.Invoke(nodeExtender, values);
    }
  }
}
