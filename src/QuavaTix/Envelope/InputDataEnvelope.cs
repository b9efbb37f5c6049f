using System.Collections.Generic;

namespace QuavaTix.Envelope
{
    class InputDataEnvelope : Com.CylaTec.Api.RenderEngine.InputDataInterface
    {
        QuavaTix.Data.AbstractData m_data;

        internal InputDataEnvelope(QuavaTix.Data.AbstractData data)
        {
            m_data = data;
        }

        System.Collections.Generic.IEnumerator<Com.CylaTec.Api.RenderEngine.InputDataInterface> Com.CylaTec.Api.RenderEngine.InputDataInterface.FetchParentData(int level)
        {
            return ConvertEnumerator(m_data.FetchParentData(level));
        }

        System.Collections.Generic.IEnumerator<Com.CylaTec.Api.RenderEngine.InputDataInterface> Com.CylaTec.Api.RenderEngine.InputDataInterface.FetchChildData(string name)
        {
            return ConvertEnumerator(m_data.FetchChildData(name));
        }

        System.Collections.Generic.IEnumerator<Com.CylaTec.Api.RenderEngine.InputDataInterface> Com.CylaTec.Api.RenderEngine.InputDataInterface.FetchRootData(string name)
        {
            return ConvertEnumerator(m_data.FetchRootData(name));
        }

        string Com.CylaTec.Api.RenderEngine.InputDataInterface.Value
        {
            get 
            {
                return m_data.Value;
            }
        }

        private static IEnumerator<Com.CylaTec.Api.RenderEngine.InputDataInterface>
            ConvertEnumerator(IEnumerator<QuavaTix.Data.AbstractData> enumerator)
        {
            List<Com.CylaTec.Api.RenderEngine.InputDataInterface> list = new List<Com.CylaTec.Api.RenderEngine.InputDataInterface>();
            while (enumerator.MoveNext())
                list.Add(new InputDataEnvelope(enumerator.Current));
            return list.GetEnumerator();
        }
    }
}
