/*
 * Probes a type once for an indexer taking a single string, and records the result in the shared
 * cache. The indexer name comes from the type's DefaultMemberAttribute. A bool-returning
 * ContainsKey(string), when present, guards each read so that a missing key yields null.
 */
using System;
using System.Reflection;

namespace Com.CylaTec.Api.DataEngine.Handler.Child
{
  internal class IndexerChildHandler : AbstractChildHandler
  {
    internal IndexerChildHandler(ReflectionCache reflectionCache, object data, string name)
      : base(reflectionCache, data, name)
    {
    }

    internal override object Invoke()
    {
      Type type = m_data.GetType();
      // Any entry, even a null one, means the type was already probed, and the cached handler
      // ahead has declined, so defer.
      if (m_reflectionCache.IsIndexerCached(type))
      {
        return m_successor.Invoke();
      }

      String indexerName = FetchIndexerName(type);
      if (indexerName == null)
      {
        // Caching null records the negative result, so the type's attributes are not scanned
        // again.
        m_reflectionCache.AddIndexer(type, null);
        return m_successor.Invoke();
      }

      // This finds only an indexer whose single parameter is String; the null result is cached
      // too.
      PropertyInfo indexer = type.GetProperty(indexerName, new Type[] { typeof(String) });
      m_reflectionCache.AddIndexer(type, indexer);
      if (indexer == null)
      {
        return m_successor.Invoke();
      }

      MethodInfo keyMethod = FetchContainsKeyMethod(type);
      // This is stored even when null, so CachedIndexerChildHandler finds an entry whenever it
      // finds a cached indexer.
      m_reflectionCache.AddIndexerKeyMethod(type, keyMethod);
      if (keyMethod != null)
      {
        Boolean containsKey = (Boolean)keyMethod.Invoke(m_data, new object[] { m_name });
        if (!containsKey)
        {
          return null;
        }
      }

      return indexer.GetValue(m_data, new object[] { m_name });
    }

    private static String FetchIndexerName(Type type)
    {
      Object[] allAttributes = type.GetCustomAttributes(true);
      foreach (Attribute attribute in allAttributes)
      {
        if (typeof(DefaultMemberAttribute).IsInstanceOfType(attribute))
        {
          DefaultMemberAttribute defaultMemberAttribute = (DefaultMemberAttribute)attribute;
          return defaultMemberAttribute.MemberName;
        }
      }

      return null;
    }

    private static MethodInfo FetchContainsKeyMethod(Type type)
    {
      MethodInfo[] methodInfos = type.GetMethods();
      foreach (MethodInfo methodInfo in methodInfos)
      {
        if (methodInfo.Name == Constant.METHOD_CONTAINS_KEY)
        {
          ParameterInfo returnParameterInfo = methodInfo.ReturnParameter;
          ParameterInfo[] parameterInfos = methodInfo.GetParameters();
          // Matches only bool Name(string). For example, Dictionary<string, int>.ContainsKey
          // qualifies, while Dictionary<int, int>.ContainsKey takes an Int32 and is skipped.
          if (returnParameterInfo.ParameterType == typeof(Boolean) && parameterInfos.Length == 1 && parameterInfos[0].ParameterType == typeof(String))
          {
            return methodInfo;
          }
        }
      }

      return null;
    }
  }
}
