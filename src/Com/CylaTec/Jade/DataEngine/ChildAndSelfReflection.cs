/*
 * Looks up a named member on an object and expands what it finds into a sequence of items. The
 * child chain runs first. A null input gives null. Otherwise it tries a cached or newly reflected
 * property, then a cached or newly reflected indexer keyed by String, and gives null when nothing
 * matches. The value found is passed to the self chain, which turns it into an enumerator. Every
 * lookup shares the ReflectionCache passed in, so repeated calls on the same type skip reflection.
 */
using Com.CylaTec.Jade.DataEngine.Handler.Child;
using Com.CylaTec.Jade.DataEngine.Handler.Self;
using System.Collections.Generic;
using System;
namespace Com.CylaTec.Jade.DataEngine
{
	internal static class ChildAndSelfReflection
	{
		public static IEnumerator<Object> Translate(ReflectionCache reflectionCache, Object input, String name)
		{
			NullChildHandler nullChildHandler = new NullChildHandler(reflectionCache, input, name);
			CachedPropertyChildHandler cachedPropertyChildHandler = new CachedPropertyChildHandler(reflectionCache, input, name);
			PropertyChildHandler propertyChildHandler = new PropertyChildHandler(reflectionCache, input, name);
			CachedIndexerChildHandler cachedIndexerChildHandler = new CachedIndexerChildHandler(reflectionCache, input, name);
			IndexerChildHandler indexerChildHandler = new IndexerChildHandler(reflectionCache, input, name);
			DefaultChildHandler defaultChildHandler = new DefaultChildHandler(reflectionCache, input, name);

			// Each cached handler sits before its uncached partner. The cached one answers only
			// when a usable hit is stored. The uncached one reflects and then stores the outcome,
			// including a miss.
			nullChildHandler.Successor = cachedPropertyChildHandler;
			cachedPropertyChildHandler.Successor = propertyChildHandler;
			propertyChildHandler.Successor = cachedIndexerChildHandler;
			cachedIndexerChildHandler.Successor = indexerChildHandler;
			indexerChildHandler.Successor = defaultChildHandler;

			Object data = nullChildHandler.Invoke();

			NullSelfHandler nullSelfHandler = new NullSelfHandler(reflectionCache, data);
			StringSelfHandler stringSelfHandler = new StringSelfHandler(reflectionCache, data);
			CachedKeyedCollectionSelfHandler cachedKeyedCollectionSelfHandler = new CachedKeyedCollectionSelfHandler(reflectionCache, data);
			KeyedCollectionSelfHandler keyedCollectionSelfHandler = new KeyedCollectionSelfHandler(reflectionCache, data);
			EnumerableSelfHandler enumerableSelfHandler = new EnumerableSelfHandler(reflectionCache, data);
			EnumeratorSelfHandler enumeratorSelfHandler = new EnumeratorSelfHandler(reflectionCache, data);
			DefaultSelfHandler defaultSelfHandler = new DefaultSelfHandler(reflectionCache, data);

			nullSelfHandler.Successor = stringSelfHandler;
			stringSelfHandler.Successor = cachedKeyedCollectionSelfHandler;
			cachedKeyedCollectionSelfHandler.Successor = keyedCollectionSelfHandler;
			keyedCollectionSelfHandler.Successor = enumerableSelfHandler;
			enumerableSelfHandler.Successor = enumeratorSelfHandler;
			enumeratorSelfHandler.Successor = defaultSelfHandler;

			// Example: if the named property holds a List with 1 and 2, the enumerator yields 1
			// then 2; a name that matches nothing gives null and so an empty enumerator.
			return nullSelfHandler.Parse();
		}
	}
}
