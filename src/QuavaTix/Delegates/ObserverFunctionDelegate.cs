/*
 * Delegate that receives a NodeExtender and returns nothing, so it acts through side effects.
 */
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate void ObserverFunctionDelegate(NodeExtender nodeExtender);
}
