/*
 * Returns a value as a single item when the cache already flags its type as a dictionary, so the
 * whole value is one item rather than its entries. Types not cached, or cached as false, pass on.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal class CachedKeyedCollectionSelfHandler : AbstractSelfHandler
  {
    internal CachedKeyedCollectionSelfHandler(ReflectionCache reflectionCache, object value)
      : base(reflectionCache, value)
    {
    }

    internal override IEnumerator<object> Parse()
    {
      Type type = m_value.GetType();
      if (!m_reflectionCache.IsDictionaryFlagValid(type))
      {
        return m_successor.Parse();
      }

      List<object> collection = new List<object>();
      collection.Add(m_value);
      return collection.GetEnumerator();
    }
  }
}
