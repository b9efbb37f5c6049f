using QuavaTix.Exceptions;

namespace QuavaTix.NodeData {

    /// <summary>
    /// Information about tag nodes where the object model has become
    /// aware that the node is a tag.
    /// </summary>
    class ParentNodeData : AbstractNodeData {
        /// <summary>
        /// How many levels up the referenced data lies.
        /// </summary>
        int m_level;

        internal ParentNodeData(int level) {
            m_level = level;
        }

        internal override bool IsParent() {
            return true;
        }

        internal override bool IsRoot() {
            return false;
        }

        internal override bool IsChild() {
            return false;
        }

        internal override string Name {
            get {
                // Parents are addressed by level only.
                throw new NodeDoesNotHaveTagNameException();
            }
        }

        internal override int ParentLevel {
            get {
                return m_level;
            }
        }
    }
}
