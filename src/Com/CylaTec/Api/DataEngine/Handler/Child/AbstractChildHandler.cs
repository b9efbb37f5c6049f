/*
 * Base of the child-lookup chain of responsibility. Each handler holds the shared cache, the
 * object being inspected, the child name, and a successor that must be set before Invoke can
 * defer.
 */
using System;

namespace Com.CylaTec.Api.DataEngine.Handler.Child
{
  internal abstract class AbstractChildHandler
  {
    protected AbstractChildHandler m_successor;
    protected ReflectionCache m_reflectionCache;
    protected object m_data;
    protected string m_name;

    internal AbstractChildHandler(ReflectionCache reflectionCache, object data, string name)
    {
      m_reflectionCache = reflectionCache;
      m_data = data;
      m_name = name;
    }

    internal AbstractChildHandler Successor
    {
      set
      {
        m_successor = value;
      }
    }

    internal abstract Object Invoke();
  }
}
