/*
 * Object form of ConditionalFunctionDelegate: Invoke maps a NodeExtender to a bool.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Function
{
  public interface ConditionalFunctionInterface
  {
    bool Invoke(NodeExtender nodeExtender);
  }
}
