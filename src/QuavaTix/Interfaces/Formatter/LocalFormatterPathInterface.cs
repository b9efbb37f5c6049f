/*
 * Local formatter that also carries an AbstractPath through its Path property.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Formatter
{
  public interface LocalFormatterPathInterface : LocalFormatterInterface
  {
    AbstractPath Path
    {
      get;
    }
  }
}
