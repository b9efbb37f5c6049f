/*
 * Returns a string as one item. Because it sits ahead of the enumerable handler, strings are not
 * split into characters even though String implements IEnumerable.
 */
using System;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal class StringSelfHandler : AbstractSelfHandler
  {
    internal StringSelfHandler(ReflectionCache reflectionCache, object value)
      : base(reflectionCache, value)
    {
    }

    internal override IEnumerator<object> Parse()
    {
      if (!typeof(String).IsInstanceOfType(m_value))
      {
        return m_successor.Parse();
      }

      List<object> collection = new List<object>();
      collection.Add(m_value);
      return collection.GetEnumerator();
    }
  }
}
