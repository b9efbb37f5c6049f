/*
 * Node data for tags addressed by a child name. It reports child and not parent or root, returns
 * the name as stored, and has no parent level.
 */
using QuavaTix.Exceptions;

namespace QuavaTix.NodeData
{
    internal class ChildNodeData : AbstractNodeData
    {
        /// <summary>
        /// Stored without a null or empty check; AbstractTagNode.Name passes it through unchanged.
        /// </summary>
        private string m_name;

        internal
        ChildNodeData(string name)
        {
            m_name = name;
        }

        internal
        override bool IsParent()
        {
            return false;
        }

        internal
        override bool IsRoot()
        {
            return false;
        }

        internal
        override bool IsChild()
        {
            return true;
        }

        internal
        override string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// A name-addressed tag has no level, so reading this throws; test IsParent before asking
        /// for ParentLevel.
        /// </summary>
        internal
        override int ParentLevel
        {
            get
            {
                throw new NodeDoesNotHaveTagLevelException();
            }
        }
    }
}
