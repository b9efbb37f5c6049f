/*
 * Expands any IEnumerable into its items, copying them into a list first. The returned enumerator
 * walks that copy, not the source.
 */
using System.Collections;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal class EnumerableSelfHandler : AbstractSelfHandler
  {
    internal EnumerableSelfHandler(ReflectionCache reflectionCache, object value)
      : base(reflectionCache, value)
    {
    }

    internal override IEnumerator<object> Parse()
    {
      if (!typeof(IEnumerable).IsInstanceOfType(m_value))
      {
        return m_successor.Parse();
      }

      IEnumerable enumerable = (IEnumerable)m_value;
      List<object> collection = new List<object>();
      // Items are added as they come, nulls included; an exception during enumeration surfaces
      // here before anything is returned.
      foreach (object obj in enumerable)
      {
        collection.Add(obj);
      }

      return collection.GetEnumerator();
    }
  }
}
