/*
 * Holds eight separator strings for the loader engine's preprocessing interface: start and end
 * markers for imports, start, end and center markers for constants, and the same three for flags.
 * Every value starts from a default in Constant and can be replaced on its own through a
 * read-write property. Nothing here checks the strings or how they relate to each other.
 */
using Com.CylaTec.Api.LoaderEngine;

namespace QuavaTix.Context
{
    class PreprocessingSeparatorsContext : PreprocessingSeparatorsInterface
    {
        /// <summary>
        /// Each field is read and written only through its matching property, so the last value set
        /// is what the interface reports.
        /// </summary>
        private string m_importStart;
        private string m_importEnd;
        private string m_setOutConstantStart;
        private string m_setOutConstantEnd;
        private string m_setConstantCenter;
        private string m_onOutFlagStart;
        private string m_onOutFlagEnd;
        private string m_outFlagCenter;

        /// <summary>
        /// The constructor is internal, so only this assembly creates instances, and each one
        /// starts with every separator at its Constant default before any override.
        /// </summary>
        internal PreprocessingSeparatorsContext()
        {
            m_importStart = Constant.DEFAULT_PREPROCESSING_IMPORT_START_SEPERATOR;
            m_importEnd = Constant.DEFAULT_PREPROCESSING_IMPORT_END_SEPERATOR;
            m_setOutConstantStart = Constant.DEFAULT_PREPROCESSING_GET_SET_CONSTANT_START_SEPERATOR;
            m_setOutConstantEnd = Constant.DEFAULT_PREPROCESSING_GET_SET_CONSTANT_END_SEPERATOR;
            m_setConstantCenter = Constant.DEFAULT_PREPROCESSING_GET_SET_CONSTANT_CENTER_SEPERATOR;
            m_onOutFlagStart = Constant.DEFAULT_PREPROCESSING_GET_SET_FLAG_START_SEPERATOR;
            m_onOutFlagEnd = Constant.DEFAULT_PREPROCESSING_GET_SET_FLAG_END_SEPERATOR;
            m_outFlagCenter = Constant.DEFAULT_PREPROCESSING_GET_SET_FLAG_CENTER_SEPERATOR;
        }

        /// <summary>
        /// The setters store any value as given, including null or an empty string, and nothing
        /// checks that a start marker differs from its end marker.
        /// </summary>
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

        /// <summary>
        /// The constant separators form a group of start, end and center, where the center value
        /// sits between the start and end markers.
        /// </summary>
        public string SetOutConstantStart
        {
            get
            {
                return m_setOutConstantStart;
            }
            set
            {
                m_setOutConstantStart = value;
            }
        }

        public string SetOutConstantEnd
        {
            get
            {
                return m_setOutConstantEnd;
            }
            set
            {
                m_setOutConstantEnd = value;
            }
        }

        public string SetConstantCenter
        {
            get
            {
                return m_setConstantCenter;
            }
            set
            {
                m_setConstantCenter = value;
            }
        }

        /// <summary>
        /// The flag separators mirror the constant group with their own start, end and center
        /// values, so changing one group leaves the other untouched.
        /// </summary>
        public string OnOutFlagStart
        {
            get
            {
                return m_onOutFlagStart;
            }
            set
            {
                m_onOutFlagStart = value;
            }
        }

        public string OnOutFlagEnd
        {
            get
            {
                return m_onOutFlagEnd;
            }
            set
            {
                m_onOutFlagEnd = value;
            }
        }

        public string OutFlagCenter
        {
            get
            {
                return m_outFlagCenter;
            }
            set
            {
                m_outFlagCenter = value;
            }
        }
    }
}
