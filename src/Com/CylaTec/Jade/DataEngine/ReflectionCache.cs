/*
 * Memoizes reflection results for each runtime type on behalf of the handler chains. Each table
 * stores misses as well as hits: a null PropertyInfo or a false flag means the type was checked
 * and nothing usable was found. The Cached methods ask whether a type was checked at all. The
 * Valid methods ask whether a usable result was stored, so cached handlers read only valid entries
 * and uncached handlers reflect only unchecked ones.
 */
using System.Reflection;
using System.Collections.Generic;
using System;
namespace Com.CylaTec.Jade.DataEngine
{
	internal class ReflectionCache
	{
		/// <summary>
		/// For each type, a table from name to PropertyInfo, so each property name is cached
		/// separately.
		/// </summary>
		private Dictionary<Type, NamedProperties> m_namedProperties;
		private Dictionary<Type, PropertyInfo> m_indexers;
		/// <summary>
		/// Filled only together with a non-null indexer entry; it may hold null for a type that has
		/// no key check.
		/// </summary>
		private Dictionary<Type, MethodInfo> m_indexerKeyMethods;
		private Dictionary<Type, Boolean> m_dictionaryFlag;

		public ReflectionCache()
		{
			m_namedProperties = new Dictionary<Type, NamedProperties>();
			m_indexers = new Dictionary<Type, PropertyInfo>();
			m_indexerKeyMethods = new Dictionary<Type, MethodInfo>();
			m_dictionaryFlag = new Dictionary<Type, Boolean>();
		}

		internal Boolean IsPropertyValid(Type type, String name)
		{
			if (!m_namedProperties.ContainsKey(type))
			{
				return false;
			}
			if (!m_namedProperties[type].ContainsKey(name))
			{
				return false;
			}
			return m_namedProperties[type][name] != null;
		}

		internal Boolean IsPropertyCached(Type type, String name)
		{
			if (!m_namedProperties.ContainsKey(type))
			{
				return false;
			}
			return m_namedProperties[type].ContainsKey(name);
		}

		/// <summary>
		/// Throws KeyNotFoundException unless this type and name were added, so callers check
		/// IsPropertyValid first.
		/// </summary>
		internal PropertyInfo FetchProperty(Type type, String name)
		{
			return m_namedProperties[type][name];
		}

		internal void AddProperty(Type type, String name, PropertyInfo propertyInfo)
		{
			if (!m_namedProperties.ContainsKey(type))
			{
				// The per-type table is created on first use, and assigning through the indexer
				// overwrites any earlier entry for the same name.
				m_namedProperties.Add(type, new NamedProperties());
			}
			m_namedProperties[type][name] = propertyInfo;
		}

		internal Boolean IsIndexerCached(Type type)
		{
			return m_indexers.ContainsKey(type);
		}

		internal Boolean IsIndexerValid(Type type)
		{
			if (!m_indexers.ContainsKey(type))
			{
				return false;
			}
			return m_indexers[type] != null;
		}

		internal MethodInfo FetchIndexerKeyMethod(Type type)
		{
			return m_indexerKeyMethods[type];
		}

		internal PropertyInfo FetchIndexer(Type type, String name)
		{
			return m_indexers[type];
		}

		internal void AddIndexer(Type type, PropertyInfo propertyInfo)
		{
			m_indexers[type] = propertyInfo;
		}

		internal void AddIndexerKeyMethod(Type type, MethodInfo methodInfo)
		{
			m_indexerKeyMethods[type] = methodInfo;
		}

		internal Boolean IsDictionaryFlagCached(Type type)
		{
			return m_dictionaryFlag.ContainsKey(type);
		}

		internal Boolean IsDictionaryFlagValid(Type type)
		{
			if (!m_dictionaryFlag.ContainsKey(type))
			{
				return false;
			}
			return m_dictionaryFlag[type];
		}

		internal void AddDictionaryFlag(Type type, Boolean value)
		{
			m_dictionaryFlag[type] = value;
		}

		private class NamedProperties
		{
			private Dictionary<String, PropertyInfo> m_properties;

			internal NamedProperties()
			{
				m_properties = new Dictionary<String, PropertyInfo>();
			}

			public PropertyInfo this[String name]
			{
				get
				{
					return m_properties[name];
				}

				set
				{
					m_properties[name] = value;
				}
			}

			internal Boolean ContainsKey(String name)
			{
				return m_properties.ContainsKey(name);
			}
		}
	}
}
