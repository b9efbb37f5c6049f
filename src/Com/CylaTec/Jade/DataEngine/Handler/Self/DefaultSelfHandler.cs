/*
 * End of the self chain: any value that no earlier handler claimed is returned as a one-item
 * enumerator holding the value itself.
 */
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
			List<Object> collection = new List<Object>();
			collection.Add(m_value);
			return collection.GetEnumerator();
		}
	}
}
