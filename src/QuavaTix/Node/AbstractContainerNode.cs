/*
 * Base for nodes that hold an ordered child list and serve as the builder for the template tree.
 * Each Add method creates one node and appends it to this node's children in call order. A tag
 * method pairs one of five node kinds with parent data (by level), child data (by name) or root
 * data (by name). Methods that return the new node let the caller nest content under it. Output
 * tags and content return nothing, so this interface gives no handle for adding beneath them.
 */
using System.Collections.Generic;

namespace QuavaTix.Node
{
    internal abstract class AbstractContainerNode : AbstractNode
    {
        /// <summary>
        /// Children in insertion order; rendering order follows the order of the Add calls.
        /// </summary>
        private List<AbstractNode> m_children;

        internal
        AbstractContainerNode(AbstractNode parent) : base(parent)
        {
            m_children = new List<AbstractNode>();
        }

        /// <summary>
        /// Example: a call with level 1 appends a substitution node addressed by parent level 1 and
        /// returns it for nesting.
        /// </summary>
        internal
        override AbstractNode AddParentSubstitutionTag(int level)
        {
            AbstractNode node = new SubstitutionTagNode(this, new NodeData.ParentNodeData(level));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddParentTransparentTag(int level)
        {
            AbstractNode node = new TransparentTagNode(this, new NodeData.ParentNodeData(level));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddParentIfTag(int level)
        {
            AbstractNode node = new IfTagNode(this, new NodeData.ParentNodeData(level));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddParentIfNotTag(int level)
        {
            AbstractNode node = new IfNotTagNode(this, new NodeData.ParentNodeData(level));
            m_children.Add(node);
            return node;
        }

        /// <summary>
        /// Returns void, unlike the other tag methods, so the caller cannot add children to this
        /// output tag through this method.
        /// </summary>
        internal
        override void AddParentOutputTag(int level)
        {
            AbstractNode node = new OutputTagNode(this, new NodeData.ParentNodeData(level));
            m_children.Add(node);
        }

        internal
        override AbstractNode AddChildSubstitutionTag(string name)
        {
            AbstractNode node = new SubstitutionTagNode(this, new NodeData.ChildNodeData(name));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddChildTransparentTag(string name)
        {
            AbstractNode node = new TransparentTagNode(this, new NodeData.ChildNodeData(name));
            m_children.Add(node);
            return node;
        }

        /// <summary>
        /// Example: AddChildIfTag("items") followed by AddChildSubstitutionTag("name") on the
        /// returned node gives this node one child, which itself has one child.
        /// </summary>
        internal
        override AbstractNode AddChildIfTag(string name)
        {
            AbstractNode node = new IfTagNode(this, new NodeData.ChildNodeData(name));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddChildIfNotTag(string name)
        {
            AbstractNode node = new IfNotTagNode(this, new NodeData.ChildNodeData(name));
            m_children.Add(node);
            return node;
        }

        internal
        override void AddChildOutputTag(string name)
        {
            AbstractNode node = new OutputTagNode(this, new NodeData.ChildNodeData(name));
            m_children.Add(node);
        }

        internal
        override AbstractNode AddRootSubstitutionTag(string name)
        {
            AbstractNode node = new SubstitutionTagNode(this, new NodeData.RootNodeData(name));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddRootTransparentTag(string name)
        {
            AbstractNode node = new TransparentTagNode(this, new NodeData.RootNodeData(name));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddRootIfTag(string name)
        {
            AbstractNode node = new IfTagNode(this, new NodeData.RootNodeData(name));
            m_children.Add(node);
            return node;
        }

        internal
        override AbstractNode AddRootIfNotTag(string name)
        {
            AbstractNode node = new IfNotTagNode(this, new NodeData.RootNodeData(name));
            m_children.Add(node);
            return node;
        }

        internal
        override void AddRootOutputTag(string name)
        {
            AbstractNode node = new OutputTagNode(this, new NodeData.RootNodeData(name));
            m_children.Add(node);
        }

        /// <summary>
        /// Text is stored as given; no merging with an adjacent content node happens here.
        /// </summary>
        internal
        override void AddContent(string content)
        {
            AbstractNode node = new ContentNode(this, content);
            m_children.Add(node);
        }

        internal
        override bool IsContent()
        {
            return false;
        }

        /// <summary>
        /// Containers hold no text of their own; check IsContent before reading Content.
        /// </summary>
        internal
        override string Content
        {
            get
            {
                throw new Exceptions.NodeDoesNotHaveContentException();
            }
        }

        /// <summary>
        /// Returns an enumerator over the live list; adding a child while it is in use makes the
        /// List&lt;T&gt; enumerator throw on its next step.
        /// </summary>
        internal
        override IEnumerator<AbstractNode> FetchChildNodes()
        {
            return m_children.GetEnumerator();
        }
    }
}
