using System;

namespace QuavaTix.Interfaces.Formatter
{
  /// <summary>
  /// A formatter paired with the Type it is registered for.
  /// </summary>
  public interface LocalFormatterInterface
  {
    string Invoke(object value);

    Type Type
    {
      get;
    }
  }
}
