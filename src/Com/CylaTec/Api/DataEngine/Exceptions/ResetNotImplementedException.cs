/*
 * Exception that wraps an inner exception. Its Message always reports the fixed
 * EXCEPTION_RESET_NOT_IMPLEMENTED text, not the empty string given to the base.
 */
using System;

namespace Com.CylaTec.Api.DataEngine.Exceptions
{
  internal class ResetNotImplementedException : Exception
  {
    internal ResetNotImplementedException(Exception innerException)
      : base(String.Empty, innerException)
    {
    }

    public override String Message
    {
      get
      {
        return Constant.EXCEPTION_RESET_NOT_IMPLEMENTED;
      }
    }
  }
}
