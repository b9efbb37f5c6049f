/*
 * Base of the chain that turns one value into an enumerator of items; each handler either builds
 * the enumerator or hands the value to its successor.
 */
using System;
using System.Collections.Generic;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal abstract class AbstractSelfHandler
	{
		protected ReflectionCache m_reflectionCache;
		protected AbstractSelfHandler m_successor;
		protected Object m_value;
		internal abstract IEnumerator<Object> Parse();

		internal AbstractSelfHandler(ReflectionCache reflectionCache, Object value)
		{
			m_reflectionCache = reflectionCache;
			m_value = value;
		}

		internal AbstractSelfHandler Successor
		{
			set { m_successor = value; }
		}
	}
}
