/*
 * Self handler that drains an IEnumerator value into a list and returns a new enumerator over that
 * list. Any other value is passed on to the successor handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
    class EnumeratorSelfHandler : AbstractSelfHandler
    {
        internal EnumeratorSelfHandler(ReflectionCache reflectionCache, object value) : base(reflectionCache, value) {}

        internal override IEnumerator<Object> Parse()
        {
            // Values that are not an IEnumerator are delegated unchanged to m_successor.
            if (!(m_value is IEnumerator))
                return m_successor.Parse();

            IEnumerator enumerator = (IEnumerator)m_value;
            List<Object> collection = new List<Object>();
            try
            {
                // Reset rewinds the enumerator so items already consumed are collected too.
                // Enumerators that refuse Reset fail with ResetNotImplementedException, with the
                // original exception inside.
                enumerator.Reset();
            }
            catch (NotImplementedException e)
            {
                throw new Exceptions.ResetNotImplementedException(e);
            }
            catch (NotSupportedException e)
            {
                throw new Exceptions.ResetNotImplementedException(e);
            }

            while (enumerator.MoveNext())
            {
                collection.Add(enumerator.Current);
            }

            return collection.GetEnumerator();
        }
    }
}
