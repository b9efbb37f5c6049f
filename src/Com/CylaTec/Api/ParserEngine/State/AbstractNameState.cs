/*
 * Shared behaviour for states that read a tag name. Letters are collected, and the character that
 * ends the name decides the kind of tag, after which parsing returns to ContentState. Subclasses
 * supply how each kind of tag is added and how child and parent characters are treated.
 */
using System.Text;
using Com.CylaTec.Api.ParserEngine.Exceptions;

namespace Com.CylaTec.Api.ParserEngine.State
{
    abstract class AbstractNameState : AbstractState
    {
        protected StringBuilder m_stringBuilder;

        internal AbstractNameState(AbstractState state) : base(state)
        {
            m_stringBuilder = new StringBuilder();
        }

        /// <summary>
        /// Escape and start characters may not appear inside a tag name.
        /// </summary>
        protected sealed override void ParseEscapeCharacter()
        {
            throw new TagNameInvalidException();
        }

        protected sealed override void ParseStartCharacter()
        {
            throw new TagNameInvalidException();
        }

        /// <summary>
        /// An end character adds a tag without a block, so the output node stays the same.
        /// </summary>
        protected sealed override void ParseEndCharacter()
        {
            if (m_stringBuilder.Length == 0)
                throw new TagNameEmptyException();

            AddOutputTag();
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseSubstitutionCharacter()
        {
            if (m_stringBuilder.Length == 0)
                throw new TagNameEmptyException();

            // Block tags return the node that the following content belongs to. It must be
            // assigned before ContentState copies this state, or the content would land in the old
            // node.
            m_outputNode = AddSubstitutionTag();
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseTransparentCharacter()
        {
            if (m_stringBuilder.Length == 0)
                throw new TagNameEmptyException();

            m_outputNode = AddTransparentTag();
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseIfCharacter()
        {
            if (m_stringBuilder.Length == 0)
                throw new TagNameEmptyException();

            m_outputNode = AddIfTag();
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseIfNotCharacter()
        {
            if (m_stringBuilder.Length == 0)
                throw new TagNameEmptyException();

            m_outputNode = AddIfNotTag();
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseOtherCharacter(char value)
        {
            // Only characters that char.IsLetter accepts are allowed, so digits, spaces and
            // punctuation in a name fail.
            if (!char.IsLetter(value))
                throw new TagNameInvalidException();

            m_stringBuilder.Append(value);
        }

        protected sealed override void EndHandler()
        {
            // Input ended while a tag name was still being read.
            throw new MissingEndCharacterException();
        }

        protected abstract void AddOutputTag();

        protected abstract OutputNodeInterface AddSubstitutionTag();

        protected abstract OutputNodeInterface AddTransparentTag();

        protected abstract OutputNodeInterface AddIfTag();

        protected abstract OutputNodeInterface AddIfNotTag();
    }
}
