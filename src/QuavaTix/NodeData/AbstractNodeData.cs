using QuavaTix.Exceptions;

namespace QuavaTix.NodeData {
    /// <summary>
    /// Folder grouping that defines the interfaces which are
    /// exclusively owned by the node/data ambiguity and are treaded
    /// both as content and as tags.
    /// </summary>
    abstract class AbstractNodeData {
        internal abstract bool IsParent();

        internal abstract bool IsRoot();

        internal abstract bool IsChild();

        internal abstract string Name { get; }

        internal abstract int ParentLevel { get; }
    }

}
