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

        void Log(string unparsedLines) {
            int level = FetchLevel();
            string[] lines = unparsedLines.Split(new string[] { "\r\n" },
                StringSplitOptions.None);
            foreach(string line in lines) {
                Trace.Write(new String(' ', level * 2));
                Trace.WriteLine(line);
            }
        }

        int FetchLevel() {
            int level = 0;
            AbstractNode node = m_node;
            while(node != null) {
                node = node.Parent;
                ++level;
            }
            return level;
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddParentSubstitutionTag(int level) {
            Log(String.Format("AddParentSubstitutionTag:{0}", level));
            return new OutputNodeEnvelope(m_node.AddParentSubstitutionTag(level));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddParentTransparentTag(int level) {
            Log(String.Format("AddParentTransparentTag:{0}", level));
            return new OutputNodeEnvelope(m_node.AddParentTransparentTag(level));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddParentIfTag(int level) {
            Log(String.Format("AddParentIfTag:{0}", level));
            return new OutputNodeEnvelope(m_node.AddParentIfTag(level));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddParentIfNotTag(int level) {
            Log(String.Format("AddParentIfNotTag:{0}", level));
            return new OutputNodeEnvelope(m_node.AddParentIfNotTag(level));
        }

        void P.OutputNodeInterface.AddParentOutputTag(int level) {
            Log(String.Format("AddParentOutputTag:{0}", level));
            m_node.AddParentOutputTag(level);
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildSubstitutionTag(string name) {
            Log(String.Format("AddChildSubstitutionTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddChildSubstitutionTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildTransparentTag(string name) {
            Log(String.Format("AddChildTransparentTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddChildTransparentTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildIfTag(string name) {
            Log(String.Format("AddChildIfTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddChildIfTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddChildIfNotTag(string name) {
            Log(String.Format("AddChildIfNotTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddChildIfNotTag(name));
        }

        void P.OutputNodeInterface.AddChildOutputTag(string name) {
            Log(String.Format("AddChildOutputTag:{0}", name));
            m_node.AddChildOutputTag(name);
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootSubstitutionTag(string name) {
            Log(String.Format("AddRootSubstitutionTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddRootSubstitutionTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootTransparentTag(string name) {
            Log(String.Format("AddRootTransparentTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddRootTransparentTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootIfTag(string name) {
            Log(String.Format("AddRootIfTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddRootIfTag(name));
        }

        P.OutputNodeInterface P.OutputNodeInterface.AddRootIfNotTag(string name) {
            Log(String.Format("AddRootIfNotTag:{0}", name));
            return new OutputNodeEnvelope(m_node.AddRootIfNotTag(name));
        }

        void P.OutputNodeInterface.AddRootOutputTag(string name) {
            Log(String.Format("AddRootOutputTag:{0}", name));
            m_node.AddRootOutputTag(name);
        }

        void P.OutputNodeInterface.AddContent(string content) {
            Log(content);
            m_node.AddContent(content);
        }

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
