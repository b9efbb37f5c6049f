/*
 * Entry of the self chain. Null becomes an empty sequence, and only non-null values reach the
 * handlers that call GetType.
 */
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
  internal class NullSelfHandler : AbstractSelfHandler
  {
    internal NullSelfHandler(ReflectionCache reflectionCache, object value)
      : base(reflectionCache, value)
    {
    }

    internal override IEnumerator<object> Parse()
    {
      if (m_value != null)
      {
        return m_successor.Parse();
      }

      List<object> collection = new List<object>();
      return collection.GetEnumerator();
    }
  }
}
