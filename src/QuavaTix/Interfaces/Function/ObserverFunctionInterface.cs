/*
 * Object form of ObserverFunctionDelegate, with the same void Invoke signature.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Function 
{
  public interface ObserverFunctionInterface
  {
    void Invoke(NodeExtender nodeExtender);
  }
}
