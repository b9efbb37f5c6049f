/*
 * Child handler whose Invoke returns null whatever the reflection cache, data and name it was
 * built with.
 */
using System;

namespace Com.CylaTec.Api.DataEngine.Handler.Child
{
    class DefaultChildHandler : AbstractChildHandler
    {
        internal DefaultChildHandler(ReflectionCache reflectionCache, Object data, string name) : base(reflectionCache, data, name) {}

        internal override Object Invoke()
        {
            return null;
        }
    }
}
