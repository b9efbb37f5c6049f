/*
 * State entered after a parent character opens a tag. Further parent characters raise the level,
 * and a closing character adds a parent tag of that kind at the counted level before returning to
 * ContentState. Names, child, escape and start characters are rejected.
 */
using Com.CylaTec.Api.ParserEngine.Exceptions;

namespace Com.CylaTec.Api.ParserEngine.State
{
    class ParentTagState : AbstractState
    {
        /// <summary>
        /// Starts at DEFAULT_PARENT_LEVEL for the first parent character; each extra one adds one.
        /// </summary>
        private int m_level;

        internal ParentTagState(AbstractState state) : base(state)
        {
            m_level = Constant.DEFAULT_PARENT_LEVEL;
        }

        protected sealed override void ParseEscapeCharacter()
        {
            throw new TagNameInvalidException();
        }

        protected sealed override void ParseStartCharacter()
        {
            throw new TagNameInvalidException();
        }

        protected sealed override void ParseEndCharacter()
        {
            // A plain end adds a tag without a block, so the output node stays the same.
            m_outputNode.AddParentOutputTag(m_level);
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseSubstitutionCharacter()
        {
            // Block kinds make the returned node current, so the following content lands inside
            // the block. It is set before ContentState copies this state.
            m_outputNode = m_outputNode.AddParentSubstitutionTag(m_level);
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseTransparentCharacter()
        {
            m_outputNode = m_outputNode.AddParentTransparentTag(m_level);
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseIfCharacter()
        {
            m_outputNode = m_outputNode.AddParentIfTag(m_level);
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseIfNotCharacter()
        {
            m_outputNode = m_outputNode.AddParentIfNotTag(m_level);
            m_documentParser.State = new ContentState(this);
        }

        protected sealed override void ParseOtherCharacter(char value)
        {
            // Parent tags refer only by level, so any ordinary character is an error.
            throw new ParentTagCannotHaveNameException();
        }

        protected override void ParseChildCharacter()
        {
            throw new TagNameInvalidException();
        }

        protected override void ParseParentCharacter()
        {
            m_level++;
        }

        protected sealed override void EndHandler()
        {
            throw new MissingEndCharacterException();
        }
    }
}
