/*
 * Wildcard override that also exposes an AbstractPath through its Path property.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Override
{
  public interface WildcardOverridePathInterface : WildcardOverrideInterface
  {
    AbstractPath Path
    {
      get;
    }
  }
}
