/*
 * Name state for named tags. With the collected name it adds tags through the AddRoot methods of
 * the current output node. As the first character, a child or parent character hands over to
 * ChildTagState or ParentTagState.
 */
using Com.CylaTec.Api.ParserEngine.Exceptions;

namespace Com.CylaTec.Api.ParserEngine.State
{
    class RootTagState : AbstractNameState
    {
        internal RootTagState(AbstractState state) : base(state) {}

        protected override void ParseChildCharacter()
        {
            // Allowed only before any letter; once a name has started, this character is invalid.
            if (m_stringBuilder.Length == 0)
            {
                m_documentParser.State = new ChildTagState(this);
                return;
            }

            throw new TagNameInvalidException();
        }

        protected override void ParseParentCharacter()
        {
            if (m_stringBuilder.Length == 0)
            {
                // The parent state copies this state, so the output node and position carry over.
                m_documentParser.State = new ParentTagState(this);
                return;
            }

            throw new TagNameInvalidException();
        }

        protected override OutputNodeInterface AddSubstitutionTag()
        {
            return m_outputNode.AddRootSubstitutionTag(m_stringBuilder.ToString());
        }

        protected override OutputNodeInterface AddTransparentTag()
        {
            return m_outputNode.AddRootTransparentTag(m_stringBuilder.ToString());
        }

        protected override OutputNodeInterface AddIfTag()
        {
            return m_outputNode.AddRootIfTag(m_stringBuilder.ToString());
        }

        protected override OutputNodeInterface AddIfNotTag()
        {
            return m_outputNode.AddRootIfNotTag(m_stringBuilder.ToString());
        }

        protected override void AddOutputTag()
        {
            m_outputNode.AddRootOutputTag(m_stringBuilder.ToString());
        }
    }
}
