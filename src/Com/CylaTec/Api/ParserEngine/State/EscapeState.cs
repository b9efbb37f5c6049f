/*
 * State entered right after an escape character. Only escape, start or end may follow. Each of
 * these is added as its own single-character content entry, and a fresh ContentState takes over.
 * Any other character, including plain text, throws MissingEscapeCharacterException. Ending the
 * document straight after an escape throws the same exception.
 */
using Com.CylaTec.Api.ParserEngine.Exceptions;

namespace Com.CylaTec.Api.ParserEngine.State
{
  internal class EscapeState : AbstractState
  {
    internal EscapeState(AbstractState state) : base(state)
    {
    }
      
    protected override void ParseEscapeCharacter()
    {
      // The character goes straight to the output node rather than into a buffer, so it becomes a
      // separate content entry from the text around it.
      m_outputNode.AddContent(m_documentParser.SpecialCharacters.Escape.ToString());
      m_documentParser.State = new ContentState(this);
    }
      
    protected override void ParseStartCharacter()
    {
      // An escaped start character becomes text instead of opening a tag.
      m_outputNode.AddContent(m_documentParser.SpecialCharacters.Start.ToString());
      m_documentParser.State = new ContentState(this);
    }
      
    protected override void ParseEndCharacter()
    {
      m_outputNode.AddContent(m_documentParser.SpecialCharacters.End.ToString());
      m_documentParser.State = new ContentState(this);
    }

    protected override void ParseIfCharacter()
    {
      throw new MissingEscapeCharacterException();
    }

    protected override void ParseIfNotCharacter()
    {
      throw new MissingEscapeCharacterException();
    }

    protected override void ParseSubstitutionCharacter()
    {
      throw new MissingEscapeCharacterException();
    }

    protected override void ParseTransparentCharacter()
    {
      throw new MissingEscapeCharacterException();
    }

    protected override void ParseParentCharacter()
    {
      throw new MissingEscapeCharacterException();
    }

    protected override void ParseChildCharacter()
    {
      throw new MissingEscapeCharacterException();
    }

    /// <summary>
    /// Even ordinary characters are rejected here, so the escape character cannot appear in text on
    /// its own.
    /// </summary>
    protected override void ParseOtherCharacter(char value)
    {
      throw new MissingEscapeCharacterException();
    }
    
    protected override void EndHandler()
    {
      throw new MissingEscapeCharacterException();
    }    
  }
}
