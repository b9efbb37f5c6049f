/*
 * Reflects a named readable property the first time a type and name are seen, caches the result
 * (null for a miss), and returns its value.
 */
using System.Reflection;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Child
{
	internal class PropertyChildHandler : AbstractChildHandler
	{
		internal PropertyChildHandler(ReflectionCache reflectionCache, Object data, String name)
			: base(reflectionCache, data, name)
		{
		}

		internal override Object Invoke()
		{
			Type dataType = m_data.GetType();
			// A cached entry that reaches here is a stored miss, since the cached handler already
			// served the hits.
			if (m_reflectionCache.IsPropertyCached(dataType, m_name))
			{
				return m_successor.Invoke();
			}

			PropertyInfo propertyInfo = FetchProperty(dataType, m_name);
			m_reflectionCache.AddProperty(dataType, m_name, propertyInfo);
			if (propertyInfo == null)
			{
				return m_successor.Invoke();
			}

			return propertyInfo.GetValue(m_data, new Object[] { });
		}

		private static PropertyInfo FetchProperty(Type type, String name)
		{
			// Only public properties are searched, matched by exact, case-sensitive name. A
			// property qualifies if an accessor returns a value and takes no parameters, which
			// rules out indexers.
			PropertyInfo[] properties = type.GetProperties();
			foreach (PropertyInfo property in properties)
			{
				if (property.Name != name)
				{
					continue;
				}
				MethodInfo[] methods = property.GetAccessors();
				foreach (MethodInfo method in methods)
				{
					ParameterInfo returnParameter = method.ReturnParameter;
					ParameterInfo[] parameters = method.GetParameters();
					if (returnParameter.ParameterType != typeof(void) && parameters.Length == 0)
					{
						return property;
					}
				}
			}
			return null;
		}
	}
}
