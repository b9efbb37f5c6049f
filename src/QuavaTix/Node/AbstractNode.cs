/*
 * Defines one node of the parsed template tree. The tree is built through the Add methods and read
 * through the Is tests, Name, ParentLevel, Content and FetchChildNodes. Each node keeps a fixed
 * link to its parent. That link is null only at the top, so callers walking upward stop there. The
 * envelopes for the parser and the renderer drive these members.
 */
using System.Collections.Generic;

using D=QuavaTix.Data;

namespace QuavaTix.Node {
    /// <summary>
    /// A node of the parsed document: content, or a tag holding
    /// child nodes.
    /// Nodes form an arbitrarily deep node graph in which each node
    /// refers to its parent.
    /// </summary>
    abstract class AbstractNode {
        /// <summary>
        /// Set only by the constructor; the tree is linked upward and never re-parented.
        /// </summary>
        private AbstractNode m_parent;

        /// <summary>
        /// The Add methods that return a node hand back the created tag, so the caller can add
        /// nested content inside it.
        /// </summary>
        internal abstract AbstractNode AddParentSubstitutionTag(int level);

        internal abstract AbstractNode AddParentTransparentTag(int level);

        internal abstract AbstractNode AddParentIfTag(int level);

        internal abstract AbstractNode AddParentIfNotTag(int level);

        /// <summary>
        /// Output tags return nothing: they are leaves that only emit data, so nothing is added
        /// beneath them.
        /// </summary>
        internal abstract void AddParentOutputTag(int level);

        internal abstract AbstractNode AddChildSubstitutionTag(string name);

        internal abstract AbstractNode AddChildTransparentTag(string name);

        internal abstract AbstractNode AddChildIfTag(string name);

        internal abstract AbstractNode AddChildIfNotTag(string name);

        internal abstract void AddChildOutputTag(string name);

        internal abstract AbstractNode AddRootSubstitutionTag(string name);

        internal abstract AbstractNode AddRootTransparentTag(string name);

        internal abstract AbstractNode AddRootIfTag(string name);

        internal abstract AbstractNode AddRootIfNotTag(string name);

        internal abstract void AddRootOutputTag(string name);

        internal abstract void AddContent(string content);

        internal abstract bool IsContent();

        internal abstract bool IsOutputTag();

        internal abstract bool IsSubstitutionTag();

        internal abstract bool IsTransparentTag();

        internal abstract bool IsIfTag();

        internal abstract bool IsIfNotTag();

        internal abstract bool IsParentTag();

        internal abstract bool IsRootTag();

        internal abstract bool IsChildTag();

        /// <summary>
        /// Name is used by root and child tags, and ParentLevel by parent tags; which one applies
        /// depends on the Is tests.
        /// </summary>
        internal abstract string Name { get; }

        internal abstract int ParentLevel { get; }

        internal abstract string Content { get; }

        internal abstract IEnumerator<AbstractNode> FetchChildNodes();

        internal AbstractNode(
                AbstractNode parent) {
            m_parent = parent;
        }

        internal AbstractNode Parent {
            get {
                return m_parent;
            }
        }
    }

}
