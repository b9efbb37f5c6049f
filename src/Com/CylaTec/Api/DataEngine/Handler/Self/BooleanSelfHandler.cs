/*
 * Turns a Boolean into a sequence whose length encodes it. True yields one empty-string item and
 * false yields none, so a loop over the result runs once or not at all.
 */
using System;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal class BooleanSelfHandler : AbstractSelfHandler
  {
    internal BooleanSelfHandler(ReflectionCache reflectionCache, object value)
      : base(reflectionCache, value)
    {
    }

    internal override IEnumerator<object> Parse()
    {
      if (!typeof(Boolean).IsInstanceOfType(m_value))
      {
        return m_successor.Parse();
      }

      Boolean value = (Boolean)m_value;
      List<object> collection = new List<object>();
      if (value)
      {
        collection.Add(String.Empty);
      }

      return collection.GetEnumerator();
    }
  }
}
