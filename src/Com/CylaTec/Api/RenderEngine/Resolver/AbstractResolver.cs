using System.Collections.Generic;

namespace Com.CylaTec.Api.RenderEngine.Resolver
{
  /// <summary>
  /// Parents expose Children and throw on Value; leaves do the reverse.
  /// </summary>
  internal abstract class AbstractResolver
  {
    internal abstract bool IsParent();

    internal abstract IEnumerator<AbstractResolver> Children
    {
      get;
    }

    internal abstract string Value
    {
      get;
    }
  }
}
