/*
 * Container node built with a null parent and no tag of its own. Every tag-kind query answers
 * false, and reading Name or ParentLevel throws rather than returning a value, so code that reads
 * them must first rule this node out.
 */
using System;

using QuavaTix.Exceptions;

namespace QuavaTix.Node
{
  internal class DefaultNode : AbstractContainerNode
  {
    internal DefaultNode()
      : base(null)
    {
    }

    internal override Boolean IsOutputTag()
    {
      return false;
    }

    internal override Boolean IsSubstitutionTag()
    {
      return false;
    }

    internal override Boolean IsTransparentTag()
    {
      return false;
    }

    internal override Boolean IsIfTag()
    {
      return false;
    }

    internal override Boolean IsIfNotTag()
    {
      return false;
    }

    internal override Boolean IsParentTag()
    {
      return false;
    }

    internal override Boolean IsRootTag()
    {
      return false;
    }

    internal override Boolean IsChildTag()
    {
      return false;
    }

    internal override String Name
    {
      get
      {
        throw new NodeDoesNotHaveTagException();
      }
    }

    internal override Int32 ParentLevel
    {
      get
      {
        throw new NodeDoesNotHaveTagLevelException();
      }
    }
  }
}
