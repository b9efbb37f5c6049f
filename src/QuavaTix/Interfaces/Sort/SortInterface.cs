/*
 * Object form of SortDelegate: Compare orders two NodeExtender values.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Sort
{
  public interface SortInterface 
  {
    int Compare(NodeExtender valueOne, NodeExtender valueTwo);
  }
}
