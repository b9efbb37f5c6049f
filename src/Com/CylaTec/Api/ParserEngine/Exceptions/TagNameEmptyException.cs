/*
 * Parser error with no fields; Message always returns the fixed empty-tag-name text.
 */
using System;

namespace Com.CylaTec.Api.ParserEngine.Exceptions
{
  internal class TagNameEmptyException : Exception
  {
    internal TagNameEmptyException()
    {
    }

    public override string Message
    {
      get
      {
        return Constant.EXCEPTION_TAG_NAME_EMPTY; 
      }
    }
  }
}
