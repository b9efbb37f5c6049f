/*
 * Tag node for transparent tags, addressed through its node data. Of the five kind predicates it
 * overrides, only IsTransparentTag returns true. It can hold nested children, since the builder
 * methods return it.
 */
using QuavaTix.NodeData;

namespace QuavaTix.Node
{
    internal class TransparentTagNode : AbstractTagNode
    {
        /// <summary>
        /// Adds no state; the predicate answers alone set it apart from the sibling classes.
        /// </summary>
        internal TransparentTagNode(AbstractNode parent, AbstractNodeData nodeData) : base(parent, nodeData) { }

        internal
        override bool IsOutputTag()
        {
            return false;
        }

        internal
        override bool IsSubstitutionTag()
        {
            return false;
        }

        internal
        override bool IsTransparentTag()
        {
            return true;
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
