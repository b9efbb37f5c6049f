using QuavaTix.Exceptions;

namespace QuavaTix.NodeData {
    /// <summary>
    /// Tells which data a tag node reads: a parent by level, or a
    /// root or child item by name.
    /// </summary>
    abstract class AbstractNodeData {
        /// <summary>
        /// In each shown subclass exactly one of these three checks is true.
        /// </summary>
        internal abstract bool IsParent();

        internal abstract bool IsRoot();

        internal abstract bool IsChild();

        /// <summary>
        /// Name and ParentLevel are exclusive: the member that does not fit the kind throws.
        /// </summary>
        internal abstract string Name { get; }

        internal abstract int ParentLevel { get; }
    }

}
