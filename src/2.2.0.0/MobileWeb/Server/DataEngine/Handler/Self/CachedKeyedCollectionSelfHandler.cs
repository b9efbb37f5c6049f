using System.Collections;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
    class CachedKeyedCollectionSelfHandler : AbstractSelfHandler
    {
        internal CachedKeyedCollectionSelfHandler(ReflectionCache reflectionCache, object value) : base(reflectionCache, value) {}

        internal override IEnumerator<object> Parse()
        {
            System.Type type = m_value.GetType();
            if (!m_reflectionCache.IsDictionaryFlagValid(type))
                return m_successor.Parse();

            return new List<object> {m_value}.GetEnumerator();
        }
    }
}
