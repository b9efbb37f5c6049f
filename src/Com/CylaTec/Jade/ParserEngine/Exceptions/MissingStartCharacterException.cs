/*
 * Raised when an end character arrives while the current output node has no parent to close back
 * to.
 */
using System;

namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
    internal class MissingStartCharacterException : Exception
    {
        internal MissingStartCharacterException()
        {
        }

        public override string Message
        {
            get { return Constant.EXCEPTION_MISSING_START_CHARACTER; }
        }

    }
}
