/*
 * Base for tag nodes, which hold children through the container base. Where a tag points is left
 * to its node data. Is-parent, is-root and is-child checks, Name and ParentLevel are all answered
 * by that object. The same node class therefore works for every addressing mode, and which of
 * these members throw depends on the data passed in.
 */
using QuavaTix.NodeData;

namespace QuavaTix.Node
{
    internal abstract class AbstractTagNode : AbstractContainerNode
    {
        /// <summary>
        /// Set once in the constructor; it decides how the tag is addressed and which accessors
        /// throw.
        /// </summary>
        private AbstractNodeData m_nodeData;

        internal
        AbstractTagNode(AbstractNode parent, AbstractNodeData nodeData) : base(parent)
        {
            m_nodeData = nodeData;
        }

        internal
        override bool IsParentTag()
        {
            return m_nodeData.IsParent();
        }

        internal
        override bool IsRootTag()
        {
            return m_nodeData.IsRoot();
        }

        internal
        override bool IsChildTag()
        {
            return m_nodeData.IsChild();
        }

        internal
        override string Name
        {
            get
            {
                return m_nodeData.Name;
            }
        }

        /// <summary>
        /// For child-addressed data this throws NodeDoesNotHaveTagLevelException, via
        /// ChildNodeData.
        /// </summary>
        internal
        override int ParentLevel
        {
            get
            {
                return m_nodeData.ParentLevel;
            }
        }
    }
}
