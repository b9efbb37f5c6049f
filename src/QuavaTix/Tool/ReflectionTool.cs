/*
 * Public helper that reads a named property from any object through PropertyReflection. It keeps
 * one ReflectionCache for the lifetime of the tool, so repeated lookups reuse it.
 */
using Com.CylaTec.Api.DataEngine;

namespace QuavaTix.Tool
{
    public class ReflectionTool
    {
        private ReflectionCache m_reflectionCache;

        public
        ReflectionTool()
        {
            m_reflectionCache = new ReflectionCache();
        }

        public
        T FetchRawProperty<T>(object value, string name)
        {
            object property = PropertyReflection.Translate(m_reflectionCache, value, name);
            // A null result becomes default(T), so for int a missing value and 0 look the same.
            // The cast is an unboxing for value types and needs the exact type: a boxed int read
            // as long throws InvalidCastException.
            if (property == null) return default(T);
            return (T)property;
        }

        public
        object FetchRawProperty(object value, string name)
        {
            return PropertyReflection.Translate(m_reflectionCache, value, name);
        }
    }
}
