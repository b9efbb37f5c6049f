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
            get { return "The document is missing an escape character"; }
        }

    }
}
