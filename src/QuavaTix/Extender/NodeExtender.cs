using System;
using System.Collections;
using System.Collections.Generic;
using Com.CylaTec.Api.DataEngine;
using QuavaTix.Data;

namespace QuavaTix.Extender
{
    /// <summary>
    /// Provide access to the node's data.
    /// </summary>
    public class NodeExtender
    {
        /// <summary>
        /// Public view over internal data. User callbacks get this instead of AbstractData.
        /// </summary>
        AbstractData m_data;

        internal NodeExtender(AbstractData data)
        {
            m_data = data;
        }

        public NodeExtender Parent
        {
            get
            {
                // Data at the top has no parent, so null is returned.
                if (m_data.Parent == null)
                    return null;
                // Each read builds a new wrapper, so two reads are never reference-equal.
                return new NodeExtender(m_data.Parent);
            }
        }

        public NodeExtender[] FetchChildNodes(string name)
        {
            IEnumerator<AbstractData> enumerator = m_data.FetchChildData(name);
            List<NodeExtender> nodeExtenders = new List<NodeExtender>();
            while (enumerator.MoveNext())
                nodeExtenders.Add(new NodeExtender(enumerator.Current));
            // Returns a snapshot array; later changes to the data do not alter it.
            return nodeExtenders.ToArray();
        }

        /// <summary>
        /// Counts by fetching and walking every child, so this costs as much as FetchChildNodes.
        /// </summary>
        public int FetchChildLength(string name)
        {
            IEnumerator<AbstractData> enumerator = m_data.FetchChildData(name);
            int length = 0;
            while (enumerator.MoveNext())
                ++length;
            return length;
        }

        public NodeExtender[] FetchRootNodes(string name)
        {
            IEnumerator<AbstractData> enumerator = m_data.FetchRootData(name);
            List<NodeExtender> nodeExtenders = new List<NodeExtender>();
            while (enumerator.MoveNext())
                nodeExtenders.Add(new NodeExtender(enumerator.Current));
            return nodeExtenders.ToArray();
        }

        public int FetchRootLength(string name)
        {
            IEnumerator<AbstractData> enumerator = m_data.FetchRootData(name);
            int length = 0;
            while (enumerator.MoveNext())
                ++length;
            return length;
        }

        /// <summary>
        /// Fetches the property of the raw data
        /// </summary>
        /// <remarks>
        /// Reentrant - properly
        /// since this basically fetched the value from reflection, over and over, it doesn't change
        /// any internal values.
        /// </remarks>
        public object FetchRawProperty(string name)
        {
            return PropertyReflection.Translate(m_data.ReflectionCache, m_data.RawValue, name);
        }

        /// <summary>
        /// Fetches the property of the raw data
        /// </summary>
        /// <remarks>
        /// Reentrant - properly
        /// since this basically fetched the value from reflection, over and over, it doesn't change
        /// any internal values.
        /// </remarks>
        public T FetchRawProperty<T>(string name)
        {
            object obj = PropertyReflection.Translate(m_data.ReflectionCache, m_data.RawValue, name);
            // A null property reads as default(T); an int reads 0.
            if (obj == null)
                return default(T);
            // This is an unboxing cast. A boxed int read as long throws InvalidCastException.
            return (T) obj;
        }

        public Object RawValue
        {
            get
            {
                return m_data.RawValue;
            }
        }

        public int Position
        {
            get
            {
                return m_data.Position;
            }
        }

        public int Length
        {
            get
            {
                return m_data.Length;
            }
        }
    }
}
