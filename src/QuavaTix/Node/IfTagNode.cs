/*
 * Tag node for the plain conditional. Addressing comes from its node data and children from the
 * container base. Of the five kind predicates it overrides, only IsIfTag returns true.
 */
using QuavaTix.NodeData;

namespace QuavaTix.Node
{
    internal class IfTagNode : AbstractTagNode
    {
        /// <summary>
        /// Adds no state; it differs from its sibling classes only in the predicate answers below.
        /// </summary>
        internal IfTagNode(AbstractNode parent, AbstractNodeData nodeData) : base(parent, nodeData) { }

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
            return false;
        }

        internal
        override bool IsIfTag()
        {
            return true;
        }

        internal
        override bool IsIfNotTag()
        {
            return false;
        }
    }
}
