/*
 * Object form of PostOverrideDelegate, taking a NodeExtender and a value list.
 */
using System.Collections.Generic;
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Override
{
  public interface PostOverrideInterface
  {
    void Invoke(NodeExtender nodeExtender, List<object> values);
  }
}
