/*
 * Decides once per type whether a value is a Hashtable or an IDictionary<,>, and caches that flag.
 * Dictionaries are returned as one item, so the enumerable handler later in the chain never splits
 * them into entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal class KeyedCollectionSelfHandler : AbstractSelfHandler
  {
    internal KeyedCollectionSelfHandler(ReflectionCache reflectionCache, object value)
      : base(reflectionCache, value)
    {
    }

    internal override IEnumerator<object> Parse()
    {
      Type type = m_value.GetType();
      if (m_reflectionCache.IsDictionaryFlagCached(type))
      {
        return m_successor.Parse();
      }

      Boolean isHashTable = typeof(Hashtable).IsAssignableFrom(type);
      Boolean isDictionary = IsDictionary(type);

      // The flag is cached whether true or false. For later values of this type,
      // CachedKeyedCollectionSelfHandler answers true types, and this handler defers on every type
      // it has seen.
      m_reflectionCache.AddDictionaryFlag(type, isHashTable || isDictionary);
      if (!isHashTable && !isDictionary)
      {
        return m_successor.Parse();
      }

      List<object> collection = new List<object>();
      collection.Add(m_value);
      return collection.GetEnumerator();
    }

    private static Boolean IsDictionary(Type type)
    {
      foreach (Type interfaceType in type.GetInterfaces())
      {
        // Matches any constructed IDictionary; for example, Dictionary<string, int> implements
        // IDictionary<string, int>, whose generic definition is IDictionary<,>.
        if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
        {
          return true;
        }
      }

      return false;
    }
  }
}
