/*
 * Drains an IEnumerator value into a list and returns that list's enumerator.
 */
using Com.CylaTec.Jade.DataEngine.Exceptions;
using System.Collections;
using System;
using System.Collections.Generic;
namespace Com.CylaTec.Jade.DataEngine.Handler.Self
{
	internal class EnumeratorSelfHandler : AbstractSelfHandler
	{
		internal EnumeratorSelfHandler(ReflectionCache reflectionCache, Object value)
			: base(reflectionCache, value)
		{
		}

		internal override IEnumerator<Object> Parse()
		{
			if (!typeof(IEnumerator).IsInstanceOfType(m_value))
			{
				return m_successor.Parse();
			}

			IEnumerator enumerator = (IEnumerator)m_value;
			List<Object> list = new List<Object>();
			try
			{
				// Reset rewinds first, so items already consumed are included again. An enumerator
				// that rejects Reset with NotImplementedException or NotSupportedException fails
				// the whole call as ResetNotImplementedException.
				enumerator.Reset();
			}
			catch (NotImplementedException e)
			{
				throw new ResetNotImplementedException(e);
			}
			catch (NotSupportedException e)
			{
				throw new ResetNotImplementedException(e);
			}
			while (enumerator.MoveNext())
			{
				list.Add(enumerator.Current);
			}
			return list.GetEnumerator();
		}
	}
}
