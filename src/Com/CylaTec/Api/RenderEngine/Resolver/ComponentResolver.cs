/*
 * Builds a render subtree eagerly in the constructor, walking the node's children in order and
 * appending resolvers. Content becomes a leaf holding its text. An output tag becomes one leaf per
 * fetched data item. A substitution tag nests one component per item, with that item as the new
 * data. A transparent tag nests one component per item but keeps the current data. An if tag nests
 * one component when any item exists, and an if-not tag nests one only when none exist. Items are
 * fetched by parent level, child name or root name, and recursion builds the whole tree before any
 * reading starts.
 */
using System.Collections.Generic;
using Com.CylaTec.Api.RenderEngine.Exceptions;

namespace Com.CylaTec.Api.RenderEngine.Resolver
{
  internal class ComponentResolver : AbstractResolver
  {
    /// <summary>
    /// Order follows the child nodes, so the rendered output keeps the order of the template.
    /// </summary>
    private List<AbstractResolver> m_resolvers;

    internal ComponentResolver(InputNodeInterface inputNode, InputDataInterface inputData)
    {
      m_resolvers = new List<AbstractResolver>();

      using (IEnumerator<InputNodeInterface> childInputNodes = inputNode.FetchChildNodes())
      {
        while (childInputNodes.MoveNext())
        {
          InputNodeInterface childInputNode = childInputNodes.Current;

          if (childInputNode.IsContent())
          {
            HandleContent(childInputNode);
          }
          else if (childInputNode.IsOutputTag())
          {
            HandleOutputTag(childInputNode, inputData);
          }
          else if (childInputNode.IsSubstitutionTag())
          {
            HandleSubstitutionTag(childInputNode, inputData);
          }
          else if (childInputNode.IsTransparentTag())
          {
            HandleTransparentTag(childInputNode, inputData);
          }
          else if (childInputNode.IsIfTag())
          {
            HandleIfTag(childInputNode, inputData);
          }
          else if (childInputNode.IsIfNotTag())
          {
            HandleIfNotTag(childInputNode, inputData);
          }
          else
          {
            // Reached for a node that matches none of the six checks above.
            throw new NodeUnknownException();
          }
        }
      }
    }

    private void HandleContent(InputNodeInterface childInputNode)
    {
      m_resolvers.Add(new LeafResolver(childInputNode.Content));
    }

    private void HandleOutputTag(InputNodeInterface childInputNode, InputDataInterface inputData)
    {
      using (IEnumerator<InputDataInterface> childInputDatas = FetchData(childInputNode, inputData))
      {
        while (childInputDatas.MoveNext())
        {
          InputDataInterface childInputData = childInputDatas.Current;

          // Each item's Value becomes a leaf; three items give three adjacent leaves with no
          // separator between them.
          m_resolvers.Add(new LeafResolver(childInputData.Value));
        }
      }
    }

    private void HandleSubstitutionTag(InputNodeInterface childInputNode, InputDataInterface inputData)
    {
      using (IEnumerator<InputDataInterface> childInputDatas = FetchData(childInputNode, inputData))
      {
        while (childInputDatas.MoveNext())
        {
          InputDataInterface childInputData = childInputDatas.Current;

          // The nested resolver renders this tag's own children against childInputData. Two data
          // items give two copies of the body, each bound to one item.
          m_resolvers.Add(new ComponentResolver(childInputNode, childInputData));
        }
      }
    }

    private void HandleTransparentTag(InputNodeInterface childInputNode, InputDataInterface inputData)
    {
      using (IEnumerator<InputDataInterface> childInputDatas = FetchData(childInputNode, inputData))
      {
        while (childInputDatas.MoveNext())
        {
          // Current is never read. Two items give the body twice, both times rendered against the
          // outer inputData.
          m_resolvers.Add(new ComponentResolver(childInputNode, inputData));
        }
      }
    }

    private void HandleIfTag(InputNodeInterface childInputNode, InputDataInterface inputData)
    {
      using (IEnumerator<InputDataInterface> childInputDatas = FetchData(childInputNode, inputData))
      { 
        // One MoveNext is enough: one item or many both produce the body exactly once.
        if (childInputDatas.MoveNext())
        {
          m_resolvers.Add(new ComponentResolver(childInputNode, inputData));
        }
      }
    }

    private void HandleIfNotTag(InputNodeInterface childInputNode, InputDataInterface inputData)
    {
      using (IEnumerator<InputDataInterface> childInputDatas = FetchData(childInputNode, inputData))
      {
        // An empty sequence produces the body once; any items at all suppress it.
        if (childInputDatas.MoveNext() == false)
        {
          m_resolvers.Add(new ComponentResolver(childInputNode, inputData));
        }
      }
    }

    /// <summary>
    /// Checks the addressing mode in the order parent, child, root. A parent tag uses its numeric
    /// level, the others use the name.
    /// </summary>
    private IEnumerator<InputDataInterface> FetchData(InputNodeInterface childInputNode, InputDataInterface inputData)
    {
      if (childInputNode.IsParentTag())
      {
        return inputData.FetchParentData(childInputNode.ParentLevel);            
      }
      else if (childInputNode.IsChildTag())
      { 
        return inputData.FetchChildData(childInputNode.Name);            
      }
      else if (childInputNode.IsRootTag())
      {
        return inputData.FetchRootData(childInputNode.Name);
      }

      return null;
    }

    /// <summary>
    /// This is true even when there are no children; ResolverReader then pushes nothing and writes
    /// an empty value.
    /// </summary>
    internal override bool IsParent()
    {
      return true;
    }

    internal override IEnumerator<AbstractResolver> Children
    {
      get
      {
        return m_resolvers.GetEnumerator();
      }
    }

    internal override string Value
    {
      get
      {
        throw new ResolverIsParentException();  
      }
    }
  }
}
