/*
 * Tag node for output tags. Of the five kind predicates it overrides, only IsOutputTag returns
 * true. The container builder returns no handle to it, so nothing is nested under it that way.
 */
using QuavaTix.NodeData;

namespace QuavaTix.Node
{
    internal class OutputTagNode : AbstractTagNode
    {
        /// <summary>
        /// Adds no state beyond the base; created by the container's AddParentOutputTag,
        /// AddChildOutputTag or AddRootOutputTag.
        /// </summary>
        internal OutputTagNode(AbstractNode parent, AbstractNodeData nodeData) : base(parent, nodeData) { }

        internal
        override bool IsOutputTag()
        {
            return true;
        }

        internal
        override bool IsSubstitutionTag()
        {
            return false;
        }

        internal
        override bool IsTransparentTag()
        {
            return false;
        }

        internal
        override bool IsIfTag()
        {
            return false;
        }

        internal
        override bool IsIfNotTag()
        {
            return false;
        }
    }
}
