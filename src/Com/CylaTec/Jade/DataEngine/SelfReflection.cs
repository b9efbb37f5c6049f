/*
 * Expands a value into an enumerator of items by running it through the self handler chain,
 * without looking up any member. Null gives no items. Strings and dictionary types give the value
 * itself. Other enumerables and enumerators give their elements, and anything else gives the value
 * alone.
 */
using Com.CylaTec.Jade.DataEngine.Handler.Self;
using System.Collections.Generic;
using System;
namespace Com.CylaTec.Jade.DataEngine
{
	internal static class SelfReflection
	{
		public static IEnumerator<Object> Translate(ReflectionCache reflectionCache, Object input)
		{
			NullSelfHandler nullSelfHandler = new NullSelfHandler(reflectionCache, input);
			StringSelfHandler stringSelfHandler = new StringSelfHandler(reflectionCache, input);
			CachedKeyedCollectionSelfHandler cachedKeyedCollectionSelfHandler = new CachedKeyedCollectionSelfHandler(reflectionCache, input);
			KeyedCollectionSelfHandler keyedCollectionSelfHandler = new KeyedCollectionSelfHandler(reflectionCache, input);
			EnumerableSelfHandler enumerableSelfHandler = new EnumerableSelfHandler(reflectionCache, input);
			EnumeratorSelfHandler enumeratorSelfHandler = new EnumeratorSelfHandler(reflectionCache, input);
			DefaultSelfHandler defaultSelfHandler = new DefaultSelfHandler(reflectionCache, input);

			// Order matters: strings and dictionaries are IEnumerable, so their handlers must come
			// before EnumerableSelfHandler to stay whole.
			nullSelfHandler.Successor = stringSelfHandler;
			stringSelfHandler.Successor = cachedKeyedCollectionSelfHandler;
			cachedKeyedCollectionSelfHandler.Successor = keyedCollectionSelfHandler;
			keyedCollectionSelfHandler.Successor = enumerableSelfHandler;
			enumerableSelfHandler.Successor = enumeratorSelfHandler;
			enumeratorSelfHandler.Successor = defaultSelfHandler;

			return nullSelfHandler.Parse();
		}
	}
}
