/*
 * Delegate given a NodeExtender and a modifiable List of object values.
 */
using System.Collections.Generic;
using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
  public delegate void PostOverrideDelegate(NodeExtender nodeExtender, List<object> values);
}
