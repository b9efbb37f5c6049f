/*
 * Object form of OutputFunctionDelegate: Invoke returns one string for a NodeExtender.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Function
{
  public interface OutputFunctionInterface
  {
    string Invoke(NodeExtender nodeExtender);
  }
}
