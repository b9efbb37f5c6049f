/*
 * Looks up a named property the first time a type and name pair is seen. It caches the outcome,
 * including a null miss, and reads the value when a readable property exists.
 */
using System;
using System.Reflection;

namespace Com.CylaTec.Api.DataEngine.Handler.Child
{
  internal class PropertyChildHandler : AbstractChildHandler
  {
    internal PropertyChildHandler(ReflectionCache reflectionCache, object data, string name)
      : base(reflectionCache, data, name)
    {
    }

    internal override object Invoke()
    {
      Type type = m_data.GetType();
      // A pair cached here can only be a miss, because valid pairs were taken by
      // CachedPropertyChildHandler ahead, so defer.
      if (m_reflectionCache.IsPropertyCached(type, m_name))
      {
        return m_successor.Invoke();
      }

      PropertyInfo propertyInfo = FetchProperty(type, m_name);
      m_reflectionCache.AddProperty(type, m_name, propertyInfo);

      if (propertyInfo == null)
      {
        return m_successor.Invoke();
      }

      return propertyInfo.GetValue(m_data, new object[0]);
    }

    private static PropertyInfo FetchProperty(Type type, String name)
    {
      PropertyInfo[] propertyInfos = type.GetProperties();
      foreach (PropertyInfo propertyInfo in propertyInfos)
      {
        if (propertyInfo.Name == name)
        {
          MethodInfo[] methodInfos = propertyInfo.GetAccessors();
          foreach (MethodInfo methodInfo in methodInfos)
          {
            ParameterInfo parameterInfo = methodInfo.ReturnParameter;
            ParameterInfo[] parameterInfos = methodInfo.GetParameters();
            // This accepts a public accessor that returns a value and takes no arguments, that is,
            // a plain getter. Set-only properties and indexers, whose getters take parameters, are
            // skipped.
            if (parameterInfo.ParameterType != typeof(void) && parameterInfos.Length == 0)
            {
              return propertyInfo;
            }
          }
        }
      }

      return null;
    }
  }
}
