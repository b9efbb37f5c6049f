/*
 * Resolves a named child value of an object. Each call builds a fresh chain of child handlers and
 * starts it at the null check. Each handler either answers or passes the lookup to its successor,
 * and DefaultChildHandler ends the chain.
 */
using Com.CylaTec.Api.DataEngine.Handler.Child;

namespace Com.CylaTec.Api.DataEngine
{
  internal static class ChildReflection
  {
    public static object Translate(ReflectionCache reflectionCache, object input, string name)
    {
      NullChildHandler nullHandler = new NullChildHandler(reflectionCache, input, name);
      CachedPropertyChildHandler cachedPropertyHandler = new CachedPropertyChildHandler(reflectionCache, input, name);
      PropertyChildHandler propertyHandler = new PropertyChildHandler(reflectionCache, input, name);
      CachedIndexerChildHandler cachedIndexerHandler = new CachedIndexerChildHandler(reflectionCache, input, name);
      IndexerChildHandler indexerHandler = new IndexerChildHandler(reflectionCache, input, name);
      DefaultChildHandler defaultHandler = new DefaultChildHandler(reflectionCache, input, name);
      // The order sets precedence: properties are tried before the indexer. Each cached handler
      // sits in front of its uncached partner, so once a type has been probed the cached handler
      // answers.
      nullHandler.Successor = cachedPropertyHandler;
      cachedPropertyHandler.Successor = propertyHandler;
      propertyHandler.Successor = cachedIndexerHandler;
      cachedIndexerHandler.Successor = indexerHandler;
      indexerHandler.Successor = defaultHandler;
      return nullHandler.Invoke();
    }
  }
}
