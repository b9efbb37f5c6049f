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

			List<Object> immutableList = new List<Object>();
			immutableList.Add(m_value);
			return immutableList.GetEnumerator();
		}

		private static Boolean IsDictionary(Type type)
		{
			if (!type.IsGenericType)
			{
				return false;
			}

			Type[] genericArguments = type.GetGenericArguments();
			if (genericArguments.Length != 2)
			{
				return false;
			}

			Type sourceGenericInterfaceType = typeof(Dictionary<,>);
			Type destGenericInterfaceType = sourceGenericInterfaceType.MakeGenericType(genericArguments);
			if (!destGenericInterfaceType.IsAssignableFrom(type))
			{
				return false;
			}
			return true;
		}
	}
}
