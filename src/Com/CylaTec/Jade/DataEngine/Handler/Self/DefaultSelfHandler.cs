using System.Collections.Generic;
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal class DefaultSelfHandler : AbstractSelfHandler
	{
		internal DefaultSelfHandler(ReflectionCache reflectionCache, Object value)
			: base(reflectionCache, value)
		{
		}

		internal override IEnumerator<Object> Parse()
		{
			List<Object> immutableList = new List<Object>();
			immutableList.Add(m_value);
			return immutableList.GetEnumerator();
		}
	}
}
