/*
 * Loads templates from resources embedded in an assembly. A template name becomes a manifest
 * resource name by replacing TEMPLATE_SEPARATOR with RESOURCE_SEPARATOR and joining the result to
 * the namespace through FULL_NAME_JOIN.
 */
using System;
using System.IO;
using System.Reflection;

using QuavaTix.Exceptions;

namespace QuavaTix
{
  public class EmbeddedResourceTemplate : AbstractTemplate
  {
    private Assembly m_assembly;
    private String m_nameSpace;

    public EmbeddedResourceTemplate(Assembly assembly, String nameSpace, String name)
      : base(name)
    {
      m_assembly = assembly;
      m_nameSpace = nameSpace;
    }

    protected override String LoadTemplate(String name)
    {
      String resource = name.Replace(Constant.TEMPLATE_SEPARATOR, Constant.RESOURCE_SEPARATOR);
      String path = String.Format(Constant.FULL_NAME_JOIN, m_nameSpace, resource);
      using (Stream stream = m_assembly.GetManifestResourceStream(path))
      {
        // GetManifestResourceStream returns null for an unknown name; the full resource path is
        // reported in the exception.
        if (stream == null)
        {
          throw new TemplateDoesNotExistException(path);
        }

        using (StreamReader streamReader = new StreamReader(stream))
        {
          return streamReader.ReadToEnd();
        }
      }
    }
  }
}
