/*
 * Delegate that produces an array of strings from one NodeExtender.
 */
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate string[] OutputsFunctionDelegate(NodeExtender nodeExtender);
}
