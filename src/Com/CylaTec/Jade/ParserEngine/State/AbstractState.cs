/*
 * Forms the base of the parser's state machine: every state shares one DocumentParser, the current
 * output node, the line and column counters and a window of recent characters, and hands them to
 * its successor through the copying constructor. Parse updates the position, dispatches the
 * character to the matching handler and wraps any failure in a ParserException with that position.
 * End rejects input that leaves a tag body open and then lets the concrete state finish.
 */
using Com.CylaTec.Jade.ParserEngine.Exceptions;
using System;
using System.Collections.Generic;

namespace Com.CylaTec.Jade.ParserEngine.State
{
    abstract internal class AbstractState
    {
        protected DocumentParser m_documentParser;
        protected OutputNodeInterface m_outputNode;

        private int m_currentLine;
        private int m_currentColumn;
        /// <summary>
        /// The queue object itself is passed from state to state, so all states of one parse fill
        /// the same window.
        /// </summary>
        private Queue<char> m_debugBuffer = new Queue<char>();

        abstract protected void ParseEscapeCharacter();
        abstract protected void ParseStartCharacter();
        abstract protected void ParseEndCharacter();
        abstract protected void ParseTransparentCharacter();
        abstract protected void ParseIfCharacter();
        abstract protected void ParseIfNotCharacter();
        abstract protected void ParseSubstitutionCharacter();
        abstract protected void ParseChildCharacter();
        abstract protected void ParseParentCharacter();
        abstract protected void ParseOtherCharacter(char value);
        abstract protected void EndHandler();

        /// <summary>
        /// Copies position and output node at the moment of the switch; a state built during
        /// CharHandler therefore starts from counters already advanced for the current character.
        /// </summary>
        internal AbstractState(AbstractState state)
        {
            m_outputNode = state.m_outputNode;
            m_documentParser = state.m_documentParser;
            m_currentLine = state.m_currentLine;
            m_currentColumn = state.m_currentColumn;
            m_debugBuffer = state.m_debugBuffer;
        }

        internal AbstractState(DocumentParser documentParser, OutputNodeInterface outputNode)
        {
            m_outputNode = outputNode;
            m_documentParser = documentParser;
            m_currentLine = Constant.DEFAULT_LINE;
            m_currentColumn = Constant.DEFAULT_COLUMN;
            m_debugBuffer = new Queue<char>();
        }

        internal void Parse(char value)
        {
            // Dropping the oldest entry before adding keeps at most 30 characters; the current
            // character is added only after it was handled, so an error message shows the text
            // before it.
            if (m_debugBuffer.Count == Constant.DEBUG_BUFFER_MAX_COUNT)
            {
                m_debugBuffer.Dequeue();
            }

            if (value == Constant.CHAR_LINE_FEED)
            {
                m_currentLine++;
                m_currentColumn = Constant.DEFAULT_COLUMN;
            }
            else
            {
                m_currentColumn++;
            }

            try
            {
                CharHandler(value);
            }
            catch (Exception e)
            {
                throw new ParserException(e, value, m_currentLine, m_currentColumn, new string(m_debugBuffer.ToArray()));
            }

            m_debugBuffer.Enqueue(value);
        }

        /// <summary>
        /// Checks the special characters in a fixed order and runs the first match, so if two
        /// configured characters are equal, for example Substitution and Escape, only the
        /// substitution handler is reached; any other character goes to ParseOtherCharacter.
        /// </summary>
        private void CharHandler(char value)
        {
            // Cannot do if..else because the symbols key/values may be reassigned while parsering the document.
            // The if..else statement is used if the symbol value cannot be changed during parsering.

            if (value == m_documentParser.SpecialCharacters.Substitution)
            {
                ParseSubstitutionCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.Escape)
            {
                ParseEscapeCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.If)
            {
                ParseIfCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.IfNot)
            {
                ParseIfNotCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.Start)
            {
                ParseStartCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.Child)
            {
                ParseChildCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.End)
            {
                ParseEndCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.Transparent)
            {
                ParseTransparentCharacter();
                return;
            }

            if (value == m_documentParser.SpecialCharacters.Parent)
            {
                ParseParentCharacter();
                return;
            }

            ParseOtherCharacter(value);
        }

        internal void End()
        {
            // A non-null parent means a tag body was opened and never closed by an end character.
            if (m_outputNode.Parent != null)
            {
                throw new MissingEndCharacterException();
            }

            EndHandler();
        }
    }
}
