/*
 * Base of the parser's character-driven states. DocumentParser feeds each character to Parse,
 * which tracks line and column, matches the character against the configured special characters,
 * and lets the concrete state react. A state usually reacts by setting m_documentParser.State to a
 * successor built from itself. The copy constructor carries the output node, position and
 * recent-character buffer from state to state, so a switch loses no context. End checks that no
 * block is still open, then asks the state whether it may finish.
 */
using System;
using Com.CylaTec.Api.ParserEngine.Exceptions;
using System.Collections.Generic;

namespace Com.CylaTec.Api.ParserEngine.State
{
    abstract class AbstractState
    {
        protected DocumentParser m_documentParser;

        /// <summary>
        /// Node that new tags are added to. States that open a block replace it with the returned
        /// child node.
        /// </summary>
        protected OutputNodeInterface m_outputNode;
        
		private int m_currentLine;

        private int m_currentColumn;

        /// <summary>
        /// Last characters parsed, included in error reports.
        /// </summary>
        private Queue<char> m_debugBuffer = new Queue<char>();

        internal AbstractState(AbstractState state)
        {
            m_outputNode = state.m_outputNode;
            m_documentParser = state.m_documentParser;
            m_currentLine = state.m_currentLine;
            m_currentColumn = state.m_currentColumn;
            // Only the reference is copied, so every successive state shares one history queue.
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
            // Drops the oldest character once the buffer holds DEBUG_BUFFER_MAX_COUNT, keeping it
            // at that size.
            if (m_debugBuffer.Count == Constant.DEBUG_BUFFER_MAX_COUNT)
                m_debugBuffer.Dequeue();

            // Position is updated before handling, so an error reports the position of the
            // offending character.
            if (value == Constant.CHAR_LINE_FEED)
            {
                m_currentLine += 1;
                m_currentColumn = Constant.DEFAULT_COLUMN;
            }
            else
            {
                m_currentColumn += 1;
            }

            try
            {
                CharHandler(value);
            }
            catch (Exception e)
            {
                // Any failure in a handler is wrapped with the character, its line and column, and
                // the preceding characters. The failing character is not added to the buffer.
                throw new Exceptions.ParserException(e, value, m_currentLine, m_currentColumn, new String(m_debugBuffer.ToArray()));
            }

            m_debugBuffer.Enqueue(value);
        }

        internal void End()
        {
            // A current node with a parent means a block opened earlier was never closed.
            if (m_outputNode.Parent != null)
                throw new MissingEndCharacterException();

            EndHandler();
        }

        private void CharHandler(char value)
        {
            // Checks run in this fixed order and the first match wins, so if two special
            // characters are configured the same, the earlier check takes the character. Anything
            // unmatched counts as an ordinary character.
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

        protected abstract void ParseEscapeCharacter();

        protected abstract void ParseStartCharacter();

        protected abstract void ParseEndCharacter();

        protected abstract void ParseTransparentCharacter();

        protected abstract void ParseIfCharacter();

        protected abstract void ParseIfNotCharacter();

        protected abstract void ParseSubstitutionCharacter();

        protected abstract void ParseChildCharacter();

        protected abstract void ParseParentCharacter();

        protected abstract void ParseOtherCharacter(char value);

        protected abstract void EndHandler();
    }
}
