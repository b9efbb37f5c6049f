/*
 * Formatter as an object: Invoke returns a string and Type exposes a System.Type.
 */
using System;

namespace QuavaTix.Interfaces.Formatter
{
  public interface GlobalFormatterInterface
  {
    string Invoke(object value);

    Type Type
    {
      get;
    }
  }
}
