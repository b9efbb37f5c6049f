/*
 * Builds a ComponentResolver tree for the node and data up front, then walks it with
 * ResolverReader and writes each value in order. The writer is flushed at the end but not closed.
 */
using System.IO;
using Com.CylaTec.Api.RenderEngine.Reader;
using Com.CylaTec.Api.RenderEngine.Resolver;

namespace Com.CylaTec.Api.RenderEngine
{
  internal class DocumentRender
  { 
    public void Render(TextWriter writer, InputNodeInterface inputNode, InputDataInterface inputData)
    {
      AbstractResolver resolver = new ComponentResolver(inputNode, inputData);

      ResolverReader resolverReader = new ResolverReader(resolver);
      
      while (resolverReader.MoveNext())
      {
        writer.Write(resolverReader.Value);
      }
      
      writer.Flush();
    }
  }
}
