/*
 * Parser error carrying no data of its own; Message always returns the fixed missing-end-character
 * text.
 */
using System;

namespace Com.CylaTec.Api.ParserEngine.Exceptions
{
  internal class MissingEndCharacterException : Exception
  {
    internal MissingEndCharacterException()
    {
    }

    public override string Message
    {
      get
      {
        return Constant.EXCEPTION_MISSING_END_CHARACTER;
      }
    }
  }
}
