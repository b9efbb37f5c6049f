/*
 * Adapts the project's AbstractData to the render engine's InputDataInterface. Each parent, child
 * or root lookup is passed to the wrapped data, and every result is wrapped in a new envelope.
 */
using System.Collections.Generic;

using Com.CylaTec.Api.RenderEngine;
using QuavaTix.Data;

namespace QuavaTix.Envelope
{
    class InputDataEnvelope : InputDataInterface
    {
        AbstractData m_data;

        internal InputDataEnvelope(AbstractData data)
        {
            m_data = data;
        }

        /// <summary>
        /// The interface members are implemented explicitly, so they can be reached only through an
        /// InputDataInterface reference.
        /// </summary>
        IEnumerator<InputDataInterface> InputDataInterface.FetchParentData(int level)
        {
            return ConvertEnumerator(m_data.FetchParentData(level));
        }

        IEnumerator<InputDataInterface> InputDataInterface.FetchChildData(string name)
        {
            return ConvertEnumerator(m_data.FetchChildData(name));
        }

        IEnumerator<InputDataInterface> InputDataInterface.FetchRootData(string name)
        {
            return ConvertEnumerator(m_data.FetchRootData(name));
        }

        string InputDataInterface.Value
        {
            get 
            {
                return m_data.Value;
            }
        }

        /// <summary>
        /// Reads the source enumerator to its end, wraps each item and returns a list enumerator.
        /// The result is a snapshot, the source is used up, and an empty source gives an empty
        /// enumerator.
        /// </summary>
        private static IEnumerator<InputDataInterface>
            ConvertEnumerator(IEnumerator<AbstractData> enumerator)
        {
            List<InputDataInterface> list = new List<InputDataInterface>();
            while (enumerator.MoveNext())
                list.Add(new InputDataEnvelope(enumerator.Current));
            return list.GetEnumerator();
        }
    }
}
