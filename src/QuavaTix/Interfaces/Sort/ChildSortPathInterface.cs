/*
 * Child sort that also exposes an AbstractPath through its Path property.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Sort
{
  public interface ChildSortPathInterface : ChildSortInterface
  {
    AbstractPath Path
    {
      get;
    }
  }
}
