/*
 * Head of the self chain: a null value becomes an empty enumerator, so the handlers after it can
 * call GetType without checking.
 */
using System.Collections.Generic;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal class NullSelfHandler : AbstractSelfHandler
	{
		internal NullSelfHandler(ReflectionCache reflectionCache, Object value)
			: base(reflectionCache, value)
		{
		}

		internal override IEnumerator<Object> Parse()
		{
			if (m_value != null)
			{
				return m_successor.Parse();
			}
			List<Object> collection = new List<Object>();
			return collection.GetEnumerator();
		}
	}
}
