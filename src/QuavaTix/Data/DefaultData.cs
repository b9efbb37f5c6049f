using Com.CylaTec.Api.DataEngine;
using QuavaTix.Context;

namespace QuavaTix.Data
{
    internal class DefaultData : AbstractData
    {
        private System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> m_namedParameters;
        private System.Collections.Generic.IEnumerator<object> m_parameters;

        internal
        DefaultData(ReflectionCache reflectionCache, ConfigurationContext configurationContext, System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> namedParameters, System.Collections.Generic.IEnumerator<object> parameters) :
        base(reflectionCache, configurationContext, null)
        {
            m_namedParameters = namedParameters;
            m_parameters = parameters;
        }

        protected
        override void ResolveChildData(System.Collections.Generic.List<object> values, string name)
        {
            m_namedParameters.Reset();
            while (m_namedParameters.MoveNext())
            {
                if (m_namedParameters.Current.Key == name)
                {
                    if (m_namedParameters.Current.Value == null)
                    {
                        values.Add(null);
                    }
                    else
                    {
                        var selves = SelfReflection.Translate(ReflectionCache, m_namedParameters.Current.Value);
                        while (selves.MoveNext())
                        {
                            values.Add(selves.Current);
                        }
                    }
                }
            }

            m_parameters.Reset();
            while (m_parameters.MoveNext())
            {
                var selves1 = SelfReflection.Translate(ReflectionCache, m_parameters.Current);
                while (selves1.MoveNext())
                {
                    object value = ChildReflection.Translate(ReflectionCache, selves1.Current, name);
                    var selves2 = SelfReflection.Translate(ReflectionCache, value);
                    while (selves2.MoveNext())
                    {
                        values.Add(selves2.Current);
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

        protected
        override void AssignPosition(int position) { }
    }
}
