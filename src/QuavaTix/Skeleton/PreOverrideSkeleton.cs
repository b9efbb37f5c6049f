/*
 * Adapts a pre-override delegate to PreOverridePathInterface, holding a fixed path. Invoke
 * forwards the node extender to the delegate and returns its object array unchanged.
 */
using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Override;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
  internal class PreOverrideSkeleton : PreOverridePathInterface
  {
    private AbstractPath m_path;
    private PreOverrideDelegate m_preOverrideDelegate;

    internal PreOverrideSkeleton(AbstractPath path, PreOverrideDelegate preOverrideDelegate)
    {
      m_path = path;
      m_preOverrideDelegate = preOverrideDelegate;
    }

    public AbstractPath Path
    {
      get
      {
        return m_path;
      }
    }

    public object[] Invoke(NodeExtender nodeExtender)
    {
      return m_preOverrideDelegate.Invoke(nodeExtender);
    }
  }
}
