/*
 * Decides once per type whether a value is a Hashtable or implements IDictionary<,>, caches that
 * flag, and returns such values as one item rather than enumerating their entries.
 */
using System.Collections.Generic;
using System.Collections;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal class KeyedCollectionSelfHandler : AbstractSelfHandler
	{
		internal KeyedCollectionSelfHandler(ReflectionCache reflectionCache, Object value)
			: base(reflectionCache, value)
		{
		}

		internal override IEnumerator<Object> Parse()
		{
			Type type = m_value.GetType();
			// A flag already cached here is false, since CachedKeyedCollectionSelfHandler has
			// already taken the true ones.
			if (m_reflectionCache.IsDictionaryFlagCached(type))
			{
				return m_successor.Parse();
			}

			Boolean isHashTable = typeof(Hashtable).IsAssignableFrom(type);
			Boolean isDictionary = IsDictionary(type);
			m_reflectionCache.AddDictionaryFlag(type, (isHashTable || isDictionary) ? true : false);
			if (!isHashTable && !isDictionary)
			{
				return m_successor.Parse();
			}

			List<Object> collection = new List<Object>();
			collection.Add(m_value);
			return collection.GetEnumerator();
		}

		private static Boolean IsDictionary(Type type)
		{
			// Only the generic IDictionary<,> interface counts, so non-generic dictionary types
			// other than Hashtable fall through to the enumerable handler.
			foreach (Type interfaceType in type.GetInterfaces())
			{
				if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
				{
					return true;
				}
			}
			return false;
		}
	}
}
