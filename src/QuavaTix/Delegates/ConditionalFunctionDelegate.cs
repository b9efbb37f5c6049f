/*
 * Delegate that gives a true or false answer for a NodeExtender.
 */
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate bool ConditionalFunctionDelegate(NodeExtender nodeExtender);
}
