/*
 * Reads a tag name letter by letter after the start marker and closes it on the character that
 * picks the tag's kind. The end character adds a body-less output tag; substitution, transparent,
 * if and if-not add a tag whose returned node becomes the current node, so the ContentState that
 * follows writes into the tag's body. Subclasses decide only whether the tag is root- or
 * child-addressed.
 */
using Com.CylaTec.Jade.ParserEngine.Exceptions;
using System.Text;

namespace Com.CylaTec.Jade.ParserEngine.State
{
    internal abstract class AbstractNameState : AbstractState
    {
        /// <summary>
        /// Name letters collected so far; empty means no letter has been read yet.
        /// </summary>
        protected StringBuilder m_stringBuilder;

        abstract protected void AddOutputTag();

        abstract protected OutputNodeInterface AddSubstitutionTag();

        abstract protected OutputNodeInterface AddTransparentTag();

        abstract protected OutputNodeInterface AddIfTag();

        abstract protected OutputNodeInterface AddIfNotTag();

        internal AbstractNameState(AbstractState state) : base(state)
        {
            m_stringBuilder = new StringBuilder();
        }

        sealed protected override void ParseEscapeCharacter()
        {
            throw new TagNameInvalidException();
        }

        sealed protected override void ParseStartCharacter()
        {
            throw new TagNameInvalidException();
        }

        sealed protected override void ParseEndCharacter()
        {
            // A tag needs at least one letter, so a start marker followed directly by an end
            // marker is rejected.
            if (m_stringBuilder.Length == 0)
            {
                throw new TagNameEmptyException();
            }

            AddOutputTag();
            m_documentParser.State = new ContentState(this);
        }

        sealed protected override void ParseSubstitutionCharacter()
        {
            if (m_stringBuilder.Length == 0)
            {
                throw new TagNameEmptyException();
            }

            // Assigned before the new ContentState is built so that state copies the tag's node
            // and the following content nests under it.
            m_outputNode = AddSubstitutionTag();
            m_documentParser.State = new ContentState(this);
        }

        sealed protected override void ParseTransparentCharacter()
        {
            if (m_stringBuilder.Length == 0)
            {
                throw new TagNameEmptyException();
            }

            m_outputNode = AddTransparentTag();
            m_documentParser.State = new ContentState(this);
        }

        sealed protected override void ParseIfCharacter()
        {
            if (m_stringBuilder.Length == 0)
            {
                throw new TagNameEmptyException();
            }

            m_outputNode = AddIfTag();
            m_documentParser.State = new ContentState(this);
        }

        sealed protected override void ParseIfNotCharacter()
        {
            if (m_stringBuilder.Length == 0)
            {
                throw new TagNameEmptyException();
            }

            m_outputNode = AddIfNotTag();
            m_documentParser.State = new ContentState(this);
        }

        sealed protected override void ParseOtherCharacter(char value)
        {
            // Digits, spaces and punctuation are rejected; char.IsLetter accepts non-ASCII letters
            // too.
            if (!char.IsLetter(value))
            {
                throw new TagNameInvalidException();
            }

            m_stringBuilder.Append(value);
        }

        sealed protected override void EndHandler()
        {
            // Input ending inside a tag name means the tag was never closed.
            throw new MissingEndCharacterException();
        }
    }
}
