/*
 * Object form of WildcardOverrideDelegate, taking a NodeExtender, a name and a value list.
 */
using System.Collections.Generic;
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Override
{
  public interface WildcardOverrideInterface
  {
    void Invoke(NodeExtender nodeExtender, string name, List<object> values);
  }
}
