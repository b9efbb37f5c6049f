using System;
using System.Reflection;

namespace Com.CylaTec.Api.DataEngine.Handler.Child
{
  internal class CachedPropertyChildHandler : AbstractChildHandler
  {
    internal CachedPropertyChildHandler(ReflectionCache reflectionCache, object data, string name)
      : base(reflectionCache, data, name)
    {
    }

    internal override object Invoke()
    {
      Type type = m_data.GetType();
      // Only a cached non-null property is used here. An uncached name or a cached miss (null)
      // goes to the successor.
      if (!m_reflectionCache.IsPropertyValid(type, m_name))
      {
        return m_successor.Invoke();
      }

      PropertyInfo propertyInfo = m_reflectionCache.FetchProperty(type, m_name);
      return propertyInfo.GetValue(m_data, new object[0]);
    }
  }
}
