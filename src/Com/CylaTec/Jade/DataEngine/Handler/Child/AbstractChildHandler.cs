/*
 * Base of the chain that resolves one named child of a data object; each handler either returns a
 * value or delegates to its successor.
 */
using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Child
{
	internal abstract class AbstractChildHandler
	{
		protected AbstractChildHandler m_successor;
		protected ReflectionCache m_reflectionCache;
		protected Object m_data;
		protected String m_name;
		internal abstract Object Invoke();

		internal AbstractChildHandler(ReflectionCache reflectionCache, Object data, String name)
		{
			m_reflectionCache = reflectionCache;
			m_data = data;
			m_name = name;
		}

		internal AbstractChildHandler Successor { set { m_successor = value; } }
	}
}
