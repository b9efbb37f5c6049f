/*
 * Tag node for substitution tags. Of the five tag-kind queries it overrides, only
 * IsSubstitutionTag answers true. Its parent and node data are handed to AbstractTagNode.
 */
using System;

using QuavaTix.NodeData;

namespace QuavaTix.Node
{
  internal class SubstitutionTagNode : AbstractTagNode
  {
    internal SubstitutionTagNode(AbstractNode parent, AbstractNodeData nodeData)
      : base(parent, nodeData)
    {
    }

    internal override Boolean IsOutputTag()
    {
      return false;
    }

    internal override Boolean IsSubstitutionTag()
    {
      return true;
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
  }
}
