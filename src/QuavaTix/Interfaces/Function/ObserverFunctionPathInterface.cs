/*
 * Observer function that also exposes an AbstractPath through its Path property.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Function 
{
  public interface ObserverFunctionPathInterface : ObserverFunctionInterface
  {
    AbstractPath Path
    {
      get;
    }
  }
}
