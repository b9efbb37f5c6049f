/*
 * Raised when an escape marker is followed by a character it cannot escape, or by end of input.
 */
using System;

namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
    internal class MissingEscapeCharacterException : Exception
    {
        internal MissingEscapeCharacterException()
        {
        }

        public override string Message
        {
            get { return Constant.EXCEPTION_MISSING_ESCAPE_CHARACTER; }
        }

    }
}
