/*
 * Object form of OutputsFunctionDelegate: Invoke returns an array of strings for a NodeExtender.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Function
{
  public interface OutputsFunctionInterface
  {
    string[] Invoke(NodeExtender nodeExtender);
  }
}
