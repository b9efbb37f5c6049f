/*
 * Turns any value into an enumerator of objects, building a new self-handler chain on each call.
 * The order matters. Null is handled before any GetType call. Strings and booleans come next. The
 * dictionary checks precede the enumerable handler, so strings and dictionaries stay whole rather
 * than being expanded. EnumeratorSelfHandler follows, and DefaultSelfHandler ends the chain by
 * wrapping whatever remains as a single item.
 */
using System.Collections.Generic;

using Com.CylaTec.Api.DataEngine.Handler.Self;

namespace Com.CylaTec.Api.DataEngine
{
  internal static class SelfReflection
  {
    public static IEnumerator<object> Translate(ReflectionCache reflectionCache, object input)
    {
      NullSelfHandler nullHandler = new NullSelfHandler(reflectionCache, input);
      StringSelfHandler stringHandler = new StringSelfHandler(reflectionCache, input);
      BooleanSelfHandler booleanHandler = new BooleanSelfHandler(reflectionCache, input);
      CachedKeyedCollectionSelfHandler cachedKeyedCollectionHandler = new CachedKeyedCollectionSelfHandler(reflectionCache, input);
      KeyedCollectionSelfHandler keyedCollectionHandler = new KeyedCollectionSelfHandler(reflectionCache, input);
      EnumerableSelfHandler enumerableHandler = new EnumerableSelfHandler(reflectionCache, input);
      EnumeratorSelfHandler enumeratorHandler = new EnumeratorSelfHandler(reflectionCache, input);
      DefaultSelfHandler defaultHandler = new DefaultSelfHandler(reflectionCache, input);

      nullHandler.Successor = stringHandler;
      stringHandler.Successor = booleanHandler;
      booleanHandler.Successor = cachedKeyedCollectionHandler;
      cachedKeyedCollectionHandler.Successor = keyedCollectionHandler;
      keyedCollectionHandler.Successor = enumerableHandler;
      enumerableHandler.Successor = enumeratorHandler;
      enumeratorHandler.Successor = defaultHandler;

      return nullHandler.Parse();
    }
  }
}
