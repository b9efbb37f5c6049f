/*
 * Leaf of the render tree holding a fixed string from content or a data value. IsParent is false,
 * so ResolverReader reads Value, and Children throws.
 */
using System.Collections.Generic;
using Com.CylaTec.Api.RenderEngine.Exceptions;

namespace Com.CylaTec.Api.RenderEngine.Resolver
{
  internal class LeafResolver : AbstractResolver
  {
    private string m_value;

    internal LeafResolver(string value)
    {
      m_value = value;
    }

    internal override bool IsParent()
    {
      return false;
    }

    internal override IEnumerator<AbstractResolver> Children
    {
      get
      {
        throw new ResolverIsNotParentException();
      }
    }

    internal override string Value
    {
      get
      {
        return m_value;
      }
    }
  }
}
