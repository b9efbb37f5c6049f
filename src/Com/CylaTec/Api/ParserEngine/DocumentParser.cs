/*
 * Runs a character-driven state machine over one document. Parse installs a ContentState bound to
 * this parser and the output node, hands each character to whichever state is current, and lets
 * states swap themselves in through the State setter, so the next character goes to the new state.
 * After the last character, End is called on whatever state is active.
 */
using Com.CylaTec.Api.ParserEngine.State;

namespace Com.CylaTec.Api.ParserEngine
{
  internal class DocumentParser
  {
    private AbstractState m_state;

    private SpecialCharactersInterface m_specialCharacters;

    public DocumentParser(SpecialCharactersInterface specialCharacters)
    {
      m_specialCharacters = specialCharacters;
    }

    internal AbstractState State
    {
      set
      {
        m_state = value;
      }
    }

    internal SpecialCharactersInterface SpecialCharacters
    {
      get
      {
        return m_specialCharacters;
      }
    }

    public void Parse(string document, OutputNodeInterface outputNode)
    {
      m_state = new ContentState(this, outputNode);
      
      foreach (char value in document)
      {    
        m_state.Parse(value);
      }
      
      m_state.End();
    }
  }
}
