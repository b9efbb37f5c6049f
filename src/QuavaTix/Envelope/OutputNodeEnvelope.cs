/*
 * Adapts the node tree to the parser engine's output interface, so the parser can build the tree
 * as it reads. Each Add call first writes a trace line indented by depth, then forwards to the
 * wrapped node. Calls that create a container tag return a new envelope around the created node,
 * which the parser uses to add nested content. Output tags return nothing, so nothing can be added
 * beneath them. The parser climbs back out through Parent.
 */
using QuavaTix.Data;
using QuavaTix.Node;
using System;
using System.Diagnostics;

using P = Com.CylaTec.Api.ParserEngine;

namespace QuavaTix.Envelope {

    /// <summary>
    /// Wrapper object that is used to adapt the object model to
    /// arbitrary parser engines. An interface is exposed to the
    /// parser engine in order to populate the object model.
    /// </summary>
    internal class OutputNodeEnvelope : P.OutputNodeInterface {
        AbstractNode m_node;

        internal OutputNodeEnvelope(
                AbstractNode node) {
            m_node = node;
        }

        /// <summary>
        /// Splits the text on Constant.STRING_CARRIAGE_RETURN_LINE_FEED and writes each piece
        /// through System.Diagnostics.Trace, indented by two Constant.CHAR_SPACE per level. A
        /// multi-line content block therefore stays aligned under its node.
        /// </summary>
        void Log(string unparsedLines) {
            int level = FetchLevel();
            string[] lines = unparsedLines.Split(new string[] { Constant.STRING_CARRIAGE_RETURN_LINE_FEED },
                StringSplitOptions.None);
            foreach(string line in lines) {
                Trace.Write(new String(Constant.CHAR_SPACE, level * 2));
                Trace.WriteLine(line);
            }
        }

        /// <summary>
        /// Counts the wrapped node plus each ancestor. A node with no parent gives 1, so its lines
        /// are indented by two spaces; its child gives 2, indented by four.
        /// </summary>
        int FetchLevel() {
            int level = 0;
            AbstractNode node = m_node;
            while(node != null) {
                node = node.Parent;
                ++level;
            }
            return level;
        }

        /// <summary>
        /// The returned envelope wraps the new tag node, so later additions for this tag must go
        /// through it and not through this envelope.
        /// </summary>
        P.OutputNodeInterface P.OutputNodeInterface.AddParentSubstitutionTag(int level) {
            Log(String.Format(Constant.FORMAT_ADD_PARENT_SUBSTITUTION_TAG, level));
            return new OutputNodeEnvelope(m_node.AddParentSubstitutionTag(level));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddParentTransparentTag(int level) {
            Log(String.Format(Constant.FORMAT_ADD_PARENT_TRANSPARENT_TAG, level));
            return new OutputNodeEnvelope(m_node.AddParentTransparentTag(level));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddParentIfTag(int level) {
            Log(String.Format(Constant.FORMAT_ADD_PARENT_IF_TAG, level));
            return new OutputNodeEnvelope(m_node.AddParentIfTag(level));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddParentIfNotTag(int level) {
            Log(String.Format(Constant.FORMAT_ADD_PARENT_IF_NOT_TAG, level));
            return new OutputNodeEnvelope(m_node.AddParentIfNotTag(level));
        }

        /// <summary>
        /// Output tags hold no child nodes, so no envelope is returned.
        /// </summary>
        void P.OutputNodeInterface.AddParentOutputTag(int level) {
            Log(String.Format(Constant.FORMAT_ADD_PARENT_OUTPUT_TAG, level));
            m_node.AddParentOutputTag(level);
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildSubstitutionTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_CHILD_SUBSTITUTION_TAG, name));
            return new OutputNodeEnvelope(m_node.AddChildSubstitutionTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildTransparentTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_CHILD_TRANSPARENT_TAG, name));
            return new OutputNodeEnvelope(m_node.AddChildTransparentTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildIfTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_CHILD_IF_TAG, name));
            return new OutputNodeEnvelope(m_node.AddChildIfTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildIfNotTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_CHILD_IF_NOT_TAG, name));
            return new OutputNodeEnvelope(m_node.AddChildIfNotTag(name));
        }

        void P.OutputNodeInterface.AddChildOutputTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_CHILD_OUTPUT_TAG, name));
            m_node.AddChildOutputTag(name);
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootSubstitutionTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_ROOT_SUBSTITUTION_TAG, name));
            return new OutputNodeEnvelope(m_node.AddRootSubstitutionTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootTransparentTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_ROOT_TRANSPARENT_TAG, name));
            return new OutputNodeEnvelope(m_node.AddRootTransparentTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootIfTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_ROOT_IF_TAG, name));
            return new OutputNodeEnvelope(m_node.AddRootIfTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootIfNotTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_ROOT_IF_NOT_TAG, name));
            return new OutputNodeEnvelope(m_node.AddRootIfNotTag(name));
        }

        void P.OutputNodeInterface.AddRootOutputTag(string name) {
            Log(String.Format(Constant.FORMAT_ADD_ROOT_OUTPUT_TAG, name));
            m_node.AddRootOutputTag(name);
        }

        /// <summary>
        /// The content itself is logged, not a format string, so multi-line content is split and
        /// indented line by line.
        /// </summary>
        void P.OutputNodeInterface.AddContent(string content) {
            Log(content);
            m_node.AddContent(content);
        }

        /// <summary>
        /// Returns null at the top of the tree, which is how the parser knows it cannot climb
        /// further. Otherwise each read returns a new envelope around the same parent node.
        /// </summary>
        P.OutputNodeInterface P.OutputNodeInterface.Parent {
            get {
                if(m_node.Parent == null) {
                    return null;
                }
                return new OutputNodeEnvelope(m_node.Parent);
            }
        }
    }

}
