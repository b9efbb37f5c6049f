/*
 * Leaf node holding a piece of literal text. Callers must test IsContent before treating a node as
 * a tag or container. Every Add method and FetchChildNodes throw
 * NodeDoesNotHaveContainerException. Name throws NodeDoesNotHaveTagException and ParentLevel
 * throws NodeDoesNotHaveTagLevelException. All tag-kind and addressing predicates return false.
 */
using System.Collections.Generic;

using QuavaTix.Exceptions;

namespace QuavaTix.Node
{
    /// <summary>
    /// The only node type shown whose IsContent returns true and whose Content does not throw.
    /// </summary>
    internal class ContentNode : AbstractNode
    {
        private string m_content;

        /// <summary>
        /// The text is kept as passed, with no null or empty check, and is returned unchanged by
        /// Content.
        /// </summary>
        internal
        ContentNode(AbstractNode parent, string content) : base(parent)
        {
            m_content = content;
        }

        /// <summary>
        /// Content cannot have children, so every builder call on it fails with the same exception
        /// before anything is created.
        /// </summary>
        internal
        override AbstractNode AddParentSubstitutionTag(int level)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddParentTransparentTag(int level)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddParentIfTag(int level)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddParentIfNotTag(int level)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override void AddParentOutputTag(int level)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddChildSubstitutionTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddChildTransparentTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddChildIfTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddChildIfNotTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override void AddChildOutputTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddRootSubstitutionTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddRootTransparentTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddRootIfTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override AbstractNode AddRootIfNotTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override void AddRootOutputTag(string name)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        internal
        override void AddContent(string content)
        {
            throw new NodeDoesNotHaveContainerException();
        }

        /// <summary>
        /// Lets a renderer tell text from tags without catching exceptions.
        /// </summary>
        internal
        override bool IsContent()
        {
            return true;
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
            return false;
        }

        /// <summary>
        /// Addressing predicates are false as well, so a content node matches no parent, root or
        /// child lookup.
        /// </summary>
        internal
        override bool IsParentTag()
        {
            return false;
        }

        internal
        override bool IsRootTag()
        {
            return false;
        }

        internal
        override bool IsChildTag()
        {
            return false;
        }

        /// <summary>
        /// Text has no tag name; code reading Name on a mixed child list must skip content nodes
        /// first.
        /// </summary>
        internal
        override string Name
        {
            get
            {
                throw new NodeDoesNotHaveTagException();
            }
        }

        internal
        override int ParentLevel
        {
            get
            {
                throw new NodeDoesNotHaveTagLevelException();
            }
        }

        /// <summary>
        /// Returns exactly the string given at construction.
        /// </summary>
        internal
        override string Content
        {
            get
            {
                return m_content;
            }
        }

        /// <summary>
        /// Throws rather than returning an empty enumerator, so a tree walker must not descend into
        /// content nodes.
        /// </summary>
        internal
        override IEnumerator<AbstractNode> FetchChildNodes()
        {
            throw new NodeDoesNotHaveContainerException();
        }
    }
}
