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
            m_importStart = Constant.DEFAULT_PREPROCESSING_IMPORT_START_SEPERATOR;
            m_importEnd = Constant.DEFAULT_PREPROCESSING_IMPORT_END_SEPERATOR;
            m_getSetConstantStart = Constant.DEFAULT_PREPROCESSING_GET_SET_CONSTANT_START_SEPERATOR;
            m_getSetConstantEnd = Constant.DEFAULT_PREPROCESSING_GET_SET_CONSTANT_END_SEPERATOR;
            m_getSetConstantCenter = Constant.DEFAULT_PREPROCESSING_GET_SET_CONSTANT_CENTER_SEPERATOR;
            m_getSetFlagStart = Constant.DEFAULT_PREPROCESSING_GET_SET_FLAG_START_SEPERATOR;
            m_getSetFlagEnd = Constant.DEFAULT_PREPROCESSING_GET_SET_FLAG_END_SEPERATOR;
            m_getSetFlagCenter = Constant.DEFAULT_PREPROCESSING_GET_SET_FLAG_CENTER_SEPERATOR;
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
