/*
 * Holds eight separator strings for the preprocessor behind settable properties, exposed through
 * the loader engine's PreprocessingSeparatorsInterface. No property depends on another, and there
 * is no required order of assignment. Clone gives an independent instance that can be changed
 * without affecting the source object.
 */
using System;
using Com.CylaTec.Api.LoaderEngine;

namespace QuavaTix.Configuration
{
    /// <summary>
    /// Stores the configuration of the Preprocessor settings.
    /// </summary>
    public class PreprocessingSeparatorsConfiguration : PreprocessingSeparatorsInterface, ICloneable
    {
        /// <summary>
        /// None of these fields is assigned at declaration, so each stays null until its property
        /// is set.
        /// </summary>
        private String m_importStart;
        private String m_importEnd;
        private String m_setOutConstantStart;
        private String m_setOutConstantEnd;
        private String m_setConstantCenter;
        private String m_onOutFlagStart;
        private String m_onOutFlagEnd;
        private String m_outFlagCenter;

        /// <summary>
        /// Assigns nothing, so a new instance reports null for all eight separators until a caller
        /// sets them.
        /// </summary>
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
                // Stores the value as given with no check, so null, empty or duplicate separators
                // are accepted here; every other setter behaves the same way.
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
                return m_setOutConstantStart;
            }
            set
            {
                m_setOutConstantStart = value;
            }
        }

        public String SetOutConstantEnd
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

        public String SetConstantCenter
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

        public String OnOutFlagStart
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

        public String OnOutFlagEnd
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

        public String OutFlagCenter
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

        #endregion
        #region Cloneable

        /// <summary>
        /// Clones this PreprocessingSeparatorsConfiguration.
        /// </summary>
        /// <returns>A copy of this PreprocessingSeparatorsConfiguration.</returns>
        public Object Clone()
        {
            // MemberwiseClone makes a shallow copy that shares the same string references. Because
            // strings are immutable, assigning a new value to a property on the copy leaves the
            // original unchanged. The result is typed Object, so callers must cast it back.
            return MemberwiseClone();
        }

        #endregion
    }
}
