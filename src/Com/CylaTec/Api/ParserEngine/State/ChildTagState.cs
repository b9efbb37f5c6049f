/*
 * Tag state for a child tag name. It relies on the inherited name buffer m_stringBuilder and maps
 * each of the five tag kinds to the matching AddChild call on the current output node, passing
 * that buffered name. A child or parent marker that appears while the name is being read throws
 * TagNameInvalidException.
 */
using Com.CylaTec.Api.ParserEngine.Exceptions;

namespace Com.CylaTec.Api.ParserEngine.State
{
  internal class ChildTagState : AbstractNameState
  {
    internal ChildTagState(AbstractState state) : base(state)
    {
    }

    protected override void ParseChildCharacter()
    {
      throw new TagNameInvalidException();
    }

    protected override void ParseParentCharacter()
    {
      throw new TagNameInvalidException();
    }

    protected override OutputNodeInterface AddSubstitutionTag()
    {
      return m_outputNode.AddChildSubstitutionTag(m_stringBuilder.ToString());
    }

    protected override OutputNodeInterface AddTransparentTag()
    {
      return m_outputNode.AddChildTransparentTag(m_stringBuilder.ToString());
    }

    protected override OutputNodeInterface AddIfTag()
    {
      return m_outputNode.AddChildIfTag(m_stringBuilder.ToString());
    }

    protected override OutputNodeInterface AddIfNotTag()
    {
      return m_outputNode.AddChildIfNotTag(m_stringBuilder.ToString());
    }

    protected override void AddOutputTag()
    {
      m_outputNode.AddChildOutputTag(m_stringBuilder.ToString());
    }
  }
}
