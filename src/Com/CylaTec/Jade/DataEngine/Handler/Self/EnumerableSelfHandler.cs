/*
 * Copies every item of an IEnumerable value into a list and returns the list's enumerator, so the
 * source is fully enumerated here, before the caller reads anything.
 */
using System.Collections.Generic;
using System.Collections;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal class EnumerableSelfHandler : AbstractSelfHandler
	{
		internal EnumerableSelfHandler(ReflectionCache reflectionCache, Object value)
			: base(reflectionCache, value)
		{
		}
		
		internal override IEnumerator<Object> Parse()
		{
			if (!typeof(IEnumerable).IsInstanceOfType(m_value))
			{
				return m_successor.Parse();
			}

			IEnumerable enumerable = (IEnumerable)m_value;
			List<Object> list = new List<Object>();
			foreach (Object value in enumerable)
			{
				list.Add(value);
			}
			return list.GetEnumerator();
		}
	}
}
