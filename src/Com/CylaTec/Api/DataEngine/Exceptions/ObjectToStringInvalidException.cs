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
        return String.Format("The 'ToString' method return the invalid response '{0}'", m_value);
      }
    }
  }
}
