using System;
using System.Collections.Generic;

namespace Com.CylaTec.Api.DataEngine.Handler.Self
{
    class DefaultSelfHandler : AbstractSelfHandler
    {
        internal DefaultSelfHandler(ReflectionCache reflectionCache, object value) : base(reflectionCache, value) {}

        internal override IEnumerator<Object> Parse()
        {
            return new List<Object> {m_value}.GetEnumerator();
        }
    }
}
