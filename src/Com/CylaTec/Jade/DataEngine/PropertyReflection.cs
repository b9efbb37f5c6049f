/*
 * Resolves a named property of an object to its value, or to null when the object is null or has
 * no readable public property by that name. Indexers are not consulted, and the value is returned
 * as it is.
 */
using Com.CylaTec.Jade.DataEngine.Handler.Child;
using System;
namespace Com.CylaTec.Jade.DataEngine
{
	internal static class PropertyReflection
	{
		public static Object Translate(ReflectionCache reflectionCache, Object input, String name)
		{
			NullChildHandler nullChildHandler = new NullChildHandler(reflectionCache, input, name);
			CachedPropertyChildHandler cachedPropertyChildHandler = new CachedPropertyChildHandler(reflectionCache, input, name);
			PropertyChildHandler propertyChildHandler = new PropertyChildHandler(reflectionCache, input, name);
			DefaultChildHandler defaultChildHandler = new DefaultChildHandler(reflectionCache, input, name);

			nullChildHandler.Successor = cachedPropertyChildHandler;
			cachedPropertyChildHandler.Successor = propertyChildHandler;
			propertyChildHandler.Successor = defaultChildHandler;

			return nullChildHandler.Invoke();
		}
	}
}
