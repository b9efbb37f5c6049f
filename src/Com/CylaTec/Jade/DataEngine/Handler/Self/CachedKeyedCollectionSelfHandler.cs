/*
 * Returns a dictionary-like value as a single item when the ReflectionCache already marks its type
 * true; types that are unknown or marked false go to the successor.
 */
using System.Collections.Generic;
using System.Collections;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal class CachedKeyedCollectionSelfHandler : AbstractSelfHandler
	{
		internal CachedKeyedCollectionSelfHandler(ReflectionCache reflectionCache, Object value)
			: base(reflectionCache, value)
		{
		}

		internal override IEnumerator<Object> Parse()
		{
			Type type = m_value.GetType();
			if (!m_reflectionCache.IsDictionaryFlagValid(type))
			{
				return m_successor.Parse();
			}

			List<Object> collection = new List<Object>();
			collection.Add(m_value);
			return collection.GetEnumerator();
		}
	}
}
