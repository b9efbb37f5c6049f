/*
 * Wraps any exception thrown while one character was handled, recording that character, its line
 * and column and up to 30 preceding characters; Message builds its text from these, and the
 * original error stays as the inner exception.
 */
using System;

namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
    internal class ParserException : Exception
    {
        private char m_value;
        private int m_line;
        private int m_column;
        private string m_debugBuffer;

        /// <summary>
        /// The base message is null because Message is overridden.
        /// </summary>
        internal ParserException(Exception exception, char value, int line, int column, string debugBuffer) : base(null, exception)
        {
            m_value = value;
            m_line = line;
            m_column = column;
            m_debugBuffer = debugBuffer;
        }

        public char Value
        {
            get { return m_value; }
        }

        public int Line
        {
            get { return m_line; }
        }
        
        public int Column
        {
            get { return m_column; }
        }

        public string DebugBuffer
        {
            get { return m_debugBuffer; }
        }

        public override string Message
        {
            get
            {
                return string.Format(Constant.EXCEPTION_PARSE, m_value, m_line, m_column, m_debugBuffer);
            }
        }
    }
}
