/*
 * Delegate given a NodeExtender, a name string and a modifiable value list.
 */
using System.Collections.Generic;
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate void WildcardOverrideDelegate(NodeExtender nodeExtender, string name, List<object> values);
}
