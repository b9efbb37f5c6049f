/*
 * Object form of PreOverrideDelegate: Invoke returns object values for a node.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Override
{
  public interface PreOverrideInterface
  {
    object[] Invoke(NodeExtender nodeExtender);
  }
}
