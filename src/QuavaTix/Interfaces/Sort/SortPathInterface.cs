/*
 * Sort that also exposes an AbstractPath through its Path property.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Sort
{
  public interface SortPathInterface : SortInterface
  {
    AbstractPath Path
    {
      get;
    }
  }
}
