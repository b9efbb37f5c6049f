using System;
using Com.CylaTec.Api.LoaderEngine;

namespace QuavaTix.Configuration
{
    /// <summary>
    /// Stores the configuration of the Preprocessor settings.
    /// </summary>
    public class PreprocessingSeparatorsConfiguration : PreprocessingSeparatorsInterface, ICloneable
    {
        private String m_importStart;
        private String m_importEnd;
        private String m_getSetConstantStart;
        private String m_getSetConstantEnd;
        private String m_getSetConstantCenter;
        private String m_getSetFlagStart;
        private String m_getSetFlagEnd;
        private String m_getSetFlagCenter;

        public PreprocessingSeparatorsConfiguration()
        {

        }

        #region Setter and Getter

        public String ImportStart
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

        public String ImportEnd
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

        public String SetOutConstantStart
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

        public String SetOutConstantEnd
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

        public String SetConstantCenter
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

        public String OnOutFlagStart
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

        public String OnOutFlagEnd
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

        public String OutFlagCenter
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

        #endregion
        #region Cloneable

        /// <summary>
        /// Clones this PreprocessingSeparatorsConfiguration.
        /// </summary>
        /// <returns>A copy of this PreprocessingSeparatorsConfiguration.</returns>
        public Object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }
}
