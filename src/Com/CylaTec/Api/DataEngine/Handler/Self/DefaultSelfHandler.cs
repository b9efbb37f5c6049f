/*
 * Last link of the self chain. It wraps any value in a one-element sequence and never defers, so
 * it needs no successor.
 */
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal class DefaultSelfHandler : AbstractSelfHandler
  {
    internal DefaultSelfHandler(ReflectionCache reflectionCache, object value)
      : base(reflectionCache, value)
    {
    }

    internal override IEnumerator<object> Parse()
    {
      List<object> collection = new List<object>();
      collection.Add(m_value);
      return collection.GetEnumerator();
    }
  }
}
