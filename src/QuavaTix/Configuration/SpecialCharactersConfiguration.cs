using System;
using Com.CylaTec.Api.ParserEngine;

namespace QuavaTix.Configuration
{
    /// <summary>
    /// Stores the configuration of the SpecialCharacters settings.
    /// </summary>
    public class SpecialCharactersConfiguration : SpecialCharactersInterface, ICloneable
    {
        /// <summary>
        /// Nine independent characters with no checks in any setter, so two roles may be given the
        /// same character. A new instance holds each field's default char until a setter runs.
        /// </summary>
        private char m_substitution;
        private char m_escape;
        private char m_if;
        private char m_ifNot;
        private char m_start;
        private char m_child;
        private char m_end;
        private char m_transparent;
        private char m_parent;

        /// <summary>
        /// Constructor of the SpecialCharactersConfiguration.
        /// </summary>
        public SpecialCharactersConfiguration()
        {

        }

        #region Setter and Getter

        /// <summary>
        /// The substitution special character.
        /// </summary>
        public char Substitution
        {
            // Every getter and setter in this class is a plain pass-through to its field; nothing
            // is derived or cached.
            get
            {
                return m_substitution;
            }
            set
            {
                m_substitution = value;
            }
        }

        /// <summary>
        /// The escape special character.
        /// </summary>
        public char Escape
        {
            get
            {
                return m_escape;
            }
            set
            {
                m_escape = value;
            }
        }

        /// <summary>
        /// The if special character.
        /// </summary>
        public char If
        {
            get
            {
                return m_if;
            }
            set
            {
                m_if = value;
            }
        }

        /// <summary>
        /// The ifNot special character.
        /// </summary>
        public char IfNot
        {
            get
            {
                return m_ifNot;
            }
            set
            {
                m_ifNot = value;
            }
        }

        /// <summary>
        /// The start special character.
        /// </summary>
        public char Start
        {
            get
            {
                return m_start;
            }
            set
            {
                m_start = value;
            }
        }

        /// <summary>
        /// The child special character.
        /// </summary>
        public char Child
        {
            get
            {
                return m_child;
            }
            set
            {
                m_child = value;
            }
        }

        /// <summary>
        /// The end special character.
        /// </summary>
        public char End
        {
            get
            {
                return m_end;
            }
            set
            {
                m_end = value;
            }
        }

        /// <summary>
        /// The transparent special character.
        /// </summary>
        public char Transparent
        {
            get
            {
                return m_transparent;
            }
            set
            {
                m_transparent = value;
            }
        }

        /// <summary>
        /// The parent special character.
        /// </summary>
        public char Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                m_parent = value;
            }
        }

        #endregion

        #region Cloneable

        /// <summary>
        /// Clones this SpecialCharactersConfiguration.
        /// </summary>
        /// <returns>A copy of this SpecialCharactersConfiguration.</returns>
        public Object Clone()
        {
            // All fields are chars (value types), so the shallow MemberwiseClone is already a full
            // copy. Editing the clone never alters this instance.
            return MemberwiseClone();
        }

        #endregion
    }
}
