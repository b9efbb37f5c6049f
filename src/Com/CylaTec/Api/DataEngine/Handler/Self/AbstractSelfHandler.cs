/*
 * Base of the chain that turns a value into a sequence of objects. Each handler keeps the shared
 * cache, the value, and a successor. Parse either returns an enumerator or defers.
 */
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal abstract class AbstractSelfHandler
  {
    protected ReflectionCache m_reflectionCache;
    protected AbstractSelfHandler m_successor;
    protected object m_value;

    internal AbstractSelfHandler(ReflectionCache reflectionCache, object value)
    {
      m_reflectionCache = reflectionCache;
      m_value = value;
    }

    internal AbstractSelfHandler Successor
    {
      set
      {
        m_successor = value;
      }
    }

    internal abstract IEnumerator<object> Parse();
  }
}
