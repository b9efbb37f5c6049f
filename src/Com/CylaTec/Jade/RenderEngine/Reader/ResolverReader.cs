/*
 * Walks a resolver tree depth-first with an explicit stack, producing one value per MoveNext: a
 * leaf's text, or an empty string for a parent whose children were just scheduled.
 */
using Com.CylaTec.Jade.RenderEngine.Resolver;
using System.Collections.Generic;

namespace Com.CylaTec.Jade.RenderEngine.Reader
{
    internal class ResolverReader
    {
        private Stack<AbstractResolver> m_stack;
        private string m_value;

        internal ResolverReader(AbstractResolver resolver)
        {
            m_stack = new Stack<AbstractResolver>();
            m_stack.Push(resolver);
        }

        internal bool MoveNext()
        {
            if (m_stack.Count == 0)
            {
                return false;
            }

            AbstractResolver resolver = m_stack.Pop();

            if (resolver.IsParent())
            {
                // Children go first onto a temporary stack and are then moved to the main stack,
                // which restores their order: for children A, B, C the main stack receives C, B, A
                // and pops A first.
                Stack<AbstractResolver> childrenStack = new Stack<AbstractResolver>();

                using (IEnumerator<AbstractResolver> children = resolver.Children)
                {
                    while (children.MoveNext())
                    {
                        childrenStack.Push(children.Current);
                    }
                }

                foreach (AbstractResolver childResolver in childrenStack)
                {
                    m_stack.Push(childResolver);
                }

                m_value = string.Empty;
            }
            else
            {
                m_value = resolver.Value;
            }

            return true;
        }

        internal string Value
        {
            get { return m_value; }
        }
    }
}
