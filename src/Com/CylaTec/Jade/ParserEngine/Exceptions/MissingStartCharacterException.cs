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
            get { return "The document is missing a start character"; }
        }

    }
}
