/*
 * Delegate that produces an array of object values from a NodeExtender.
 */
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate object[] PreOverrideDelegate(NodeExtender nodeExtender);
}
