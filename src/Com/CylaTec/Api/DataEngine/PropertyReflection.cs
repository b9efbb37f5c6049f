/*
 * Resolves a named child through properties only. It is like ChildReflection's chain without the
 * indexer handlers, so a missing property goes straight to DefaultChildHandler. A new chain is
 * built per call, while the cache passed in keeps lookups across calls.
 */
using Com.CylaTec.Api.DataEngine.Handler.Child;

namespace Com.CylaTec.Api.DataEngine
{
  internal static class PropertyReflection
  {
    public static object Translate(ReflectionCache reflectionCache, object input, string name)
    {
      NullChildHandler nullHandler = new NullChildHandler(reflectionCache, input, name);
      CachedPropertyChildHandler cachedPropertyHandler = new CachedPropertyChildHandler(reflectionCache, input, name);
      PropertyChildHandler propertyHandler = new PropertyChildHandler(reflectionCache, input, name);
      DefaultChildHandler defaultHandler = new DefaultChildHandler(reflectionCache, input, name);
      nullHandler.Successor = cachedPropertyHandler;
      cachedPropertyHandler.Successor = propertyHandler;
      propertyHandler.Successor = defaultHandler;
      return nullHandler.Invoke();
    }
  }
}
