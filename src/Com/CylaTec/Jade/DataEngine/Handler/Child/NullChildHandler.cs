/*
 * Head of the child chain: a null data object resolves to null, so the handlers after it can call
 * GetType without a null check.
 */
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Child
{
	internal class NullChildHandler : AbstractChildHandler
	{
		internal NullChildHandler(ReflectionCache reflectionCache, Object data, String name)
			: base(reflectionCache, data, name)
		{
		}

		internal override Object Invoke()
		{
			if (m_data != null)
			{
				return m_successor.Invoke();
			}
			return null;
		}
	}
}
