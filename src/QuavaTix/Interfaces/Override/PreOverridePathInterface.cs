/*
 * Pre override that also exposes an AbstractPath through its Path property.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Override
{
  public interface PreOverridePathInterface : PreOverrideInterface
  {
    AbstractPath Path
    {
      get;
    }
  }
}
