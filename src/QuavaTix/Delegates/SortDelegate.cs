/*
 * Delegate that compares two NodeExtender instances and returns an int result.
 */
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate int SortDelegate(NodeExtender valueOne, NodeExtender valueTwo);
}
