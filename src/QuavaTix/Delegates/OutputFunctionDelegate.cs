/*
 * Delegate that produces a single string from a NodeExtender.
 */
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate string OutputFunctionDelegate(NodeExtender nodeExtender);
}
