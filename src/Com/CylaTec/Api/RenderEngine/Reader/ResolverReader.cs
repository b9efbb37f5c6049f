/*
 * Walks a resolver tree depth-first in pre-order, using an explicit stack instead of recursion.
 * Each MoveNext pops one resolver. A parent resolver pushes its children so that the first child
 * comes out next, and it reports an empty Value. A leaf reports its own Value. MoveNext returns
 * false once the stack is empty.
 */
using System.Collections.Generic;
using Com.CylaTec.Api.RenderEngine.Resolver;

namespace Com.CylaTec.Api.RenderEngine.Reader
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
        Stack<AbstractResolver> stack = new Stack<AbstractResolver>();
        
        // The children are first copied into a temporary stack so that they can be pushed back
        // onto m_stack in reverse order.
        using (IEnumerator<AbstractResolver> enumerator = resolver.Children)
        {
          while (enumerator.MoveNext())
          {
            stack.Push(enumerator.Current);
          }
        }
      
        // A foreach over a Stack yields the top item first. Children A, B and C arrive as C, B, A
        // and are pushed in that order, which leaves A on top of m_stack.
        foreach (AbstractResolver childResolver in stack)
        {
          m_stack.Push(childResolver);
        }
      
        // A parent step reports an empty string, so a caller that writes every Value adds nothing
        // for it.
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
      get
      {
        return m_value;
      }
    }
  }
}
