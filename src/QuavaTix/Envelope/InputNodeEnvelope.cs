/*
 * Adapts the parsed node tree to the rendering engine's node interface. Each member forwards to
 * the wrapped AbstractNode. Child nodes are wrapped again when they are fetched, so the engine can
 * walk the whole tree top-down and never sees AbstractNode itself.
 */
using QuavaTix.Node;
using System.Collections.Generic;

using CR = Com.CylaTec.Api.RenderEngine;

namespace QuavaTix.Envelope {
    /// <summary>
    /// Wrapper object that is used to adapt the object model to
    /// arbitrary rendering engines. An interface is exposed to the
    /// rendering engine in order to traverse the object model top
    /// down and render content and child data.
    /// </summary>
    internal class InputNodeEnvelope : CR.InputNodeInterface {
        /// <summary>
        /// The wrapped node; it is set once in the constructor and never replaced.
        /// </summary>
        AbstractNode m_node;

        internal InputNodeEnvelope(
                AbstractNode node) {
            m_node = node;
        }

        bool CR.InputNodeInterface.IsContent() {
            return m_node.IsContent();
        }

        bool CR.InputNodeInterface.IsOutputTag() {
            return m_node.IsOutputTag();
        }

        bool CR.InputNodeInterface.IsSubstitutionTag() {
            return m_node.IsSubstitutionTag();
        }

        bool CR.InputNodeInterface.IsTransparentTag() {
            return m_node.IsTransparentTag();
        }

        bool CR.InputNodeInterface.IsIfTag() {
            return m_node.IsIfTag();
        }

        bool CR.InputNodeInterface.IsIfNotTag() {
            return m_node.IsIfNotTag();
        }

        bool CR.InputNodeInterface.IsParentTag() {
            return m_node.IsParentTag();
        }

        bool CR.InputNodeInterface.IsRootTag() {
            return m_node.IsRootTag();
        }

        bool CR.InputNodeInterface.IsChildTag() {
            return m_node.IsChildTag();
        }

        string CR.InputNodeInterface.Name {
            get {
                return m_node.Name;
            }
        }

        /// <summary>
        /// Forwarded as is, so whatever the node does for a tag that has no parent level also
        /// happens here.
        /// </summary>
        int CR.InputNodeInterface.ParentLevel {
            get {
                return m_node.ParentLevel;
            }
        }

        string CR.InputNodeInterface.Content {
            get {
                return m_node.Content;
            }
        }

        /// <summary>
        /// Reads all children before returning and wraps each one in a new envelope, in the order
        /// the node gives them. Each call builds fresh wrappers, so envelopes from two calls are
        /// never the same objects.
        /// </summary>
        IEnumerator<CR.InputNodeInterface> CR.InputNodeInterface.FetchChildNodes() {
            IEnumerator<AbstractNode> children = m_node.FetchChildNodes();
            List<CR.InputNodeInterface> list = new List<CR.InputNodeInterface>();
            while(children.MoveNext()) {
                list.Add(new InputNodeEnvelope(children.Current));
            }
            return list.GetEnumerator();
        }

    }

}
