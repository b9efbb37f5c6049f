/*
 * Root data object built from the render call's named and positional parameters. It has no name,
 * no raw value of its own, and fixed length and position. Asked for a child by name, it gathers
 * matches from the named parameters first. Then, for every positional parameter, it looks up a
 * member with that name, so named entries always come first in the result.
 */
using System.Collections.Generic;

using Com.CylaTec.Api.DataEngine;
using QuavaTix.Context;

namespace QuavaTix.Data
{
    internal class DefaultData : AbstractData
    {
        /// <summary>
        /// Stored enumerators rather than collections; each lookup rewinds them with Reset before
        /// walking.
        /// </summary>
        private IEnumerator<KeyValuePair<string, object>> m_namedParameters;
        private IEnumerator<object> m_parameters;

        internal
        DefaultData(ReflectionCache reflectionCache, ConfigurationContext configurationContext, IEnumerator<KeyValuePair<string, object>> namedParameters, IEnumerator<object> parameters) :
        base(reflectionCache, configurationContext, null)
        {
            m_namedParameters = namedParameters;
            m_parameters = parameters;
        }

        /// <summary>
        /// Appends every match for name to values, without clearing the list first. Example: named
        /// parameters ("title","Hi") and ("title",null) add the SelfReflection items for "Hi", then
        /// null. After those come the "title" members found on each positional parameter.
        /// </summary>
        protected
        override void ResolveChildData(List<object> values, string name)
        {
            // Without the rewind, a second lookup would start at the end and find nothing.
            m_namedParameters.Reset();
            while (m_namedParameters.MoveNext())
            {
                // Every entry with an equal key contributes, so duplicate keys add values more
                // than once.
                if (m_namedParameters.Current.Key == name)
                {
                    if (m_namedParameters.Current.Value == null)
                    {
                        // A null value is kept as one null entry rather than being translated.
                        values.Add(null);
                    }
                    else
                    {
                        IEnumerator<object> selfValues = SelfReflection.Translate(ReflectionCache, m_namedParameters.Current.Value);
                        while (selfValues.MoveNext())
                        {
                            values.Add(selfValues.Current);
                        }
                    }
                }
            }

            m_parameters.Reset();
            while (m_parameters.MoveNext())
            {
                // A positional parameter may expand into several items; each one is searched for
                // the member in turn.
                IEnumerator<object> parameterValues = SelfReflection.Translate(ReflectionCache, m_parameters.Current);
                while (parameterValues.MoveNext())
                {
                    object value = ChildReflection.Translate(ReflectionCache, parameterValues.Current, name);
                    IEnumerator<object> childValues = SelfReflection.Translate(ReflectionCache, value);
                    while (childValues.MoveNext())
                    {
                        values.Add(childValues.Current);
                    }
                }
            }
        }

        protected
        override string Name
        {
            get
            {
                return null;
            }
        }

        internal
        override object RawValue
        {
            get
            {
                return null;
            }
        }

        internal
        override int Length
        {
            get
            {
                return Constant.DEFAULT_LENGTH;
            }
        }

        internal
        override int Position
        {
            get
            {
                return Constant.DEFAULT_POSITION;
            }
        }

        /// <summary>
        /// Position is fixed for the root, so assignments are ignored.
        /// </summary>
        protected
        override void AssignPosition(int position) { }
    }
}
