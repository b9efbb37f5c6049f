/*
 * Default parser state that buffers plain text. Six marker characters are appended as literal
 * text. Escape, start and end characters first flush the buffered text to the current output node
 * as one content entry, then hand control to a new state built from this one. End of document
 * flushes whatever remains.
 */
using System.Text;
using Com.CylaTec.Api.ParserEngine.Exceptions;

namespace Com.CylaTec.Api.ParserEngine.State
{
  internal class ContentState : AbstractState
  {
    /// <summary>
    /// Holds text gathered since this state was created. A replacement ContentState starts with an
    /// empty buffer, so text that has been flushed is never added twice.
    /// </summary>
    private StringBuilder m_stringBuilder;

    internal ContentState(AbstractState state) : base(state)
    {
      m_stringBuilder = new StringBuilder();
    }

    internal ContentState(DocumentParser documentParser, OutputNodeInterface outputNode) : base(documentParser, outputNode)
    {
      m_stringBuilder = new StringBuilder();
    }

    protected override void ParseEscapeCharacter()
    {
      // The length check stops empty content entries from being added between two markers that sit
      // next to each other.
      if (m_stringBuilder.Length != 0)
      {
        m_outputNode.AddContent(m_stringBuilder.ToString());
      }

      m_documentParser.State = new EscapeState(this);
    }

    protected override void ParseStartCharacter()
    {
      if (m_stringBuilder.Length != 0)
      {
        m_outputNode.AddContent(m_stringBuilder.ToString());
      }

      m_documentParser.State = new RootTagState(this);
    }

    protected override void ParseEndCharacter()
    {
      if (m_stringBuilder.Length != 0)
      {
        m_outputNode.AddContent(m_stringBuilder.ToString());
      }

      // An end character closes the current tag by moving to its parent. With "ab" buffered at the
      // top level, "ab" is added first, then Parent is null and MissingStartCharacterException is
      // thrown.
      OutputNodeInterface parent = m_outputNode.Parent;

      if (parent == null)
      { 
        throw new MissingStartCharacterException();
      }

      // The output node is switched to the parent before the successor state is built from this
      // one.
      m_outputNode = parent;

      m_documentParser.State = new ContentState(this);
    }

    /// <summary>
    /// Outside a tag these markers are ordinary text, so they go into the buffer unchanged.
    /// </summary>
    protected override void ParseIfNotCharacter()
    {
      m_stringBuilder.Append(m_documentParser.SpecialCharacters.IfNot);
    }

    protected override void ParseIfCharacter()
    {
      m_stringBuilder.Append(m_documentParser.SpecialCharacters.If);
    }

    protected override void ParseSubstitutionCharacter()
    {
      m_stringBuilder.Append(m_documentParser.SpecialCharacters.Substitution);
    }

    protected override void ParseTransparentCharacter()
    {
      m_stringBuilder.Append(m_documentParser.SpecialCharacters.Transparent);
    }

    protected override void ParseParentCharacter()
    {
      m_stringBuilder.Append(m_documentParser.SpecialCharacters.Parent);
    }

    protected override void ParseChildCharacter()
    {
      m_stringBuilder.Append(m_documentParser.SpecialCharacters.Child);
    }

    protected override void ParseOtherCharacter(char value)
    {
      m_stringBuilder.Append(value);
    }
    
    /// <summary>
    /// Flushes trailing text at the end of the document. Nothing is added when the buffer is empty.
    /// </summary>
    protected override void EndHandler()
    { 
      if (m_stringBuilder.Length != 0)
      {
        m_outputNode.AddContent(m_stringBuilder.ToString());
      }
    }    
  }
}
