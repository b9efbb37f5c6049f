/*
 * Renders a parsed node tree against data: it builds the whole resolver tree up front from the
 * root node and data, then writes each value the reader produces, in document order, to the
 * writer.
 */
using Com.CylaTec.Jade.RenderEngine.Reader;
using Com.CylaTec.Jade.RenderEngine.Resolver;
using System.IO;

namespace Com.CylaTec.Jade.RenderEngine
{
    internal class DocumentRender
    {
        public void Render(TextWriter writer, InputNodeInterface inputNode, InputDataInterface inputData)
        {
            AbstractResolver resolver = new ComponentResolver(inputNode, inputData);
            ResolverReader reader = new ResolverReader(resolver);

            while (reader.MoveNext())
            {
                writer.Write(reader.Value);
            }
        }
    }
}
