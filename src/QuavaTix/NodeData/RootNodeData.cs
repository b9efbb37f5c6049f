using QuavaTix.Exceptions;

namespace QuavaTix.NodeData {

    /// <summary>
    /// Information about tag nodes where the object model has become
    /// aware that the node is a tag.
    /// </summary>
    class RootNodeData : AbstractNodeData {
        /// <summary>
        /// Name looked up from the root data.
        /// </summary>
        string m_name;

        internal RootNodeData(string name) {
            m_name = name;
        }

        internal override bool IsParent() {
            return false;
        }

        internal override bool IsRoot() {
            return true;
        }

        internal override bool IsChild() {
            return false;
        }

        internal override string Name {
            get {
                return m_name;
            }
        }

        internal override int ParentLevel {
            get {
                // Root references carry a name, not a level.
                throw new NodeDoesNotHaveTagLevelException();
            }
        }
    }

}
