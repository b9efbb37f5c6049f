/*
 * Returns a String as a single item. It must come before EnumerableSelfHandler, because String is
 * IEnumerable and would otherwise yield one item per character.
 */
using System.Collections.Generic;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal class StringSelfHandler : AbstractSelfHandler
	{
		internal StringSelfHandler(ReflectionCache reflectionCache, Object value)
			: base(reflectionCache, value)
		{
		}

		internal override IEnumerator<Object> Parse()
		{
			if (!typeof(String).IsInstanceOfType(m_value))
			{
				return m_successor.Parse();
			}

			List<Object> collection = new List<Object>();
			collection.Add(m_value);
			return collection.GetEnumerator();
		}
	}
}
