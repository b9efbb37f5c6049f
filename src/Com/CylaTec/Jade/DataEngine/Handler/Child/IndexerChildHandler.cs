/*
 * Finds a type's indexer that takes one String, plus a Boolean key-check method, caches both, then
 * reads the named entry. Misses are stored too, so the type is not reflected again.
 */
using System.Reflection;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Child
{
	internal class IndexerChildHandler : AbstractChildHandler
	{
		internal IndexerChildHandler(ReflectionCache reflectionCache, Object data, String name)
			: base(reflectionCache, data, name)
		{
		}

		internal override Object Invoke()
		{
			Type dataType = m_data.GetType();
			// An entry that is already cached but reaches here is a stored null, because the
			// cached handler has already served non-null ones.
			if (m_reflectionCache.IsIndexerCached(dataType))
			{
				return m_successor.Invoke();
			}

			String indexerName = FetchIndexerName(dataType);
			if (indexerName == null)
			{
				m_reflectionCache.AddIndexer(dataType, null);
				return m_successor.Invoke();
			}

			// Example: an indexer declared as this[String] is found here. One taking only Int32
			// yields null, which is cached so the type is skipped later.
			PropertyInfo propertyInfo = dataType.GetProperty(indexerName, new Type[] { typeof(String) });
			m_reflectionCache.AddIndexer(dataType, propertyInfo);
			if (propertyInfo == null)
			{
				return m_successor.Invoke();
			}

			MethodInfo methodInfo = FetchContainsKeyMethod(dataType);
			m_reflectionCache.AddIndexerKeyMethod(dataType, methodInfo);
			// The key check is looked up once per type but run for each name, so a missing key
			// gives null instead of invoking the indexer.
			if (methodInfo != null && !((Boolean)methodInfo.Invoke(m_data, new Object[] { m_name })))
			{
				return null;
			}

			return propertyInfo.GetValue(m_data, new Object[] { m_name });
		}

		private static String FetchIndexerName(Type type)
		{
			// In C#, a type that declares an indexer carries DefaultMemberAttribute naming it;
			// inherited attributes are searched too.
			Object[] attributes = type.GetCustomAttributes(true);
			foreach (Attribute attribute in attributes)
			{
				if (typeof(DefaultMemberAttribute).IsInstanceOfType(attribute))
				{
					DefaultMemberAttribute defaultMember = (DefaultMemberAttribute)attribute;
					return defaultMember.MemberName;
				}
			}
			return null;
		}

		private static MethodInfo FetchContainsKeyMethod(Type type)
		{
			// The first public method with this name, a Boolean return and one String parameter is
			// taken; other overloads are skipped.
			MethodInfo[] methodInfos = type.GetMethods();
			foreach (MethodInfo methodInfo in methodInfos)
			{
				if (methodInfo.Name != Constant.METHOD_CONTAINS_KEY)
				{
					continue;
				}
				ParameterInfo returnParameter = methodInfo.ReturnParameter;
				ParameterInfo[] parameterInfos = methodInfo.GetParameters();
				if (returnParameter.ParameterType == typeof(Boolean) && parameterInfos.Length == 1 && parameterInfos[0].ParameterType == typeof(String))
				{
					return methodInfo;
				}
			}
			return null;
		}
	}
}
