using System.Reflection;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Child
{
	internal class CachedPropertyChildHandler : AbstractChildHandler
	{
		internal CachedPropertyChildHandler(ReflectionCache reflectionCache, Object data, String name)
			: base(reflectionCache, data, name)
		{
		}

		/// <summary>
		/// Reads through the cache only when IsPropertyValid allows it, and otherwise defers.
		/// m_data is non-null only because NullChildHandler comes earlier in the chain.
		/// </summary>
		internal override Object Invoke()
		{
			Type dataType = m_data.GetType();
			if (!m_reflectionCache.IsPropertyValid(dataType, m_name))
			{
				return m_successor.Invoke();
			}

			PropertyInfo propertyInfo = m_reflectionCache.FetchProperty(dataType, m_name);
			// The empty array means the property is read with no index arguments.
			return propertyInfo.GetValue(m_data, new Object[] { });
		}
	}
}
