using Com.CylaTec.Api.LoaderEngine;

namespace QuavaTix.Context
{
    class PreprocessingSeparatorsContext : PreprocessingSeparatorsInterface
    {
        private string m_importStart;
        private string m_importEnd;
        private string m_getSetConstantStart;
        private string m_getSetConstantEnd;
        private string m_getSetConstantCenter;
        private string m_getSetFlagStart;
        private string m_getSetFlagEnd;
        private string m_getSetFlagCenter;

        internal PreprocessingSeparatorsContext()
        {
            m_importStart = "<+>";
            m_importEnd = "</+>";
            m_getSetConstantStart = "<=>";
            m_getSetConstantEnd = "</=>";
            m_getSetConstantCenter = "=";
            m_getSetFlagStart = "<|>";
            m_getSetFlagEnd = "</|>";
            m_getSetFlagCenter = "|";
        }

        public string ImportStart
        {
            get
            {
                return m_importStart;
            }
            set
            {
                m_importStart = value;
            }
        }

        public string ImportEnd
        {
            get
            {
                return m_importEnd;
            }
            set
            {
                m_importEnd = value;
            }
        }

        public string SetOutConstantStart
        {
            get
            {
                return m_getSetConstantStart;
            }
            set
            {
                m_getSetConstantStart = value;
            }
        }

        public string SetOutConstantEnd
        {
            get
            {
                return m_getSetConstantEnd;
            }
            set
            {
                m_getSetConstantEnd = value;
            }
        }

        public string SetConstantCenter
        {
            get
            {
                return m_getSetConstantCenter;
            }
            set
            {
                m_getSetConstantCenter = value;
            }
        }

        public string OnOutFlagStart
        {
            get
            {
                return m_getSetFlagStart;
            }
            set
            {
                m_getSetFlagStart = value;
            }
        }

        public string OnOutFlagEnd
        {
            get
            {
                return m_getSetFlagEnd;
            }
            set
            {
                m_getSetFlagEnd = value;
            }
        }

        public string OutFlagCenter
        {
            get
            {
                return m_getSetFlagCenter;
            }
            set
            {
                m_getSetFlagCenter = value;
            }
        }
    }
}
