/*
 * Exception for an object whose text form is unusable. Its message is built on demand by
 * formatting the stored value into EXCEPTION_OBJECT_TO_STRING_INVALID.
 */
using System;

namespace Com.CylaTec.Api.DataEngine.Exceptions
{
  internal class ObjectToStringInvalidException : Exception
  {
    private String m_value;

    internal ObjectToStringInvalidException(String value)
    {
      m_value = value;
    }

    public override String Message
    {
      get
      {
        return String.Format(Constant.EXCEPTION_OBJECT_TO_STRING_INVALID, m_value);
      }
    }
  }
}
