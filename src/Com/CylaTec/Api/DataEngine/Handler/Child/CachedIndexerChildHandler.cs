/*
 * Answers a child lookup from the indexer data that IndexerChildHandler stored earlier for the
 * same type. It uses the child name as the indexer argument. When a containment method was cached,
 * that method is asked first, and a missing key returns null without touching the indexer.
 */
using System;
using System.Reflection;

namespace Com.CylaTec.Api.DataEngine.Handler.Child
{
  internal class CachedIndexerChildHandler : AbstractChildHandler
  {
    internal CachedIndexerChildHandler(ReflectionCache reflectionCache, object data, string name)
      : base(reflectionCache, data, name)
    {
    }

    internal override object Invoke()
    {
      Type type = m_data.GetType();
      // This is false both for a type never probed and for one probed and found without an
      // indexer; either way the next handler decides.
      if (!m_reflectionCache.IsIndexerValid(type))
      {
        return m_successor.Invoke();
      }

      MethodInfo keyMethod = m_reflectionCache.FetchIndexerKeyMethod(type);
      if (keyMethod != null)
      {
        // Example: a Dictionary<string, object> without key "x" gives false here, so the result is
        // null rather than the indexer's KeyNotFoundException.
        Boolean containsKey = (Boolean)keyMethod.Invoke(m_data, new object[] { m_name });
        if (!containsKey)
        {
          return null;
        }
      }

      // The indexer argument carries the child name, so every child of such a type is read through
      // this one PropertyInfo.
      PropertyInfo indexer = m_reflectionCache.FetchIndexer(type, m_name);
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
