/*
 * Tag node for the negated conditional. It keeps its children through the container base and its
 * addressing through node data. Of the five kind predicates it overrides, only IsIfNotTag returns
 * true.
 */
using QuavaTix.NodeData;

namespace QuavaTix.Node
{
    /// <summary>
    /// Renderers branch on these predicates; making this node report a second kind would route it
    /// through two branches.
    /// </summary>
    internal class IfNotTagNode : AbstractTagNode
    {
        internal IfNotTagNode(AbstractNode parent, AbstractNodeData nodeData) : base(parent, nodeData)
        {
        }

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
            return false;
        }

        internal
        override bool IsIfNotTag()
        {
            return true;
        }
    }
}
