/*
 * Converts a value to text. It rejects any object whose ToString returns its type's full name, as
 * object.ToString does by default.
 */
using Com.CylaTec.Api.DataEngine.Exceptions;

namespace Com.CylaTec.Api.DataEngine
{
  internal static class ValueReflection
  {
    public static string Translate(object input)
    {
      string value = input.ToString();
      if (value == input.GetType().FullName)
      {
        throw new ObjectToStringInvalidException(value);
      }

      return value;
    }
  }
}
