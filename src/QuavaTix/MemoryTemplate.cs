/*
 * Serves templates from an in-memory dictionary filled through AddTemplate. Names match exactly. A
 * repeated name throws TemplateAlreadyExistsException instead of replacing the template, and
 * loading an unknown name throws TemplateDoesNotExistException.
 */
using System;
using System.Collections.Generic;

using QuavaTix.Exceptions;

namespace QuavaTix
{
  public class MemoryTemplate : AbstractTemplate
  {
    private Dictionary<String, String> m_templates;

    public MemoryTemplate(String name)
      : base(name)
    {
      m_templates = new Dictionary<String, String>();
    }

    public void AddTemplate(String name, String template)
    {
      if (m_templates.ContainsKey(name))
      {
        throw new TemplateAlreadyExistsException(name);
      }

      m_templates.Add(name, template);
    }

    protected override String LoadTemplate(String name)
    {
      if (!m_templates.ContainsKey(name))
      {
        throw new TemplateDoesNotExistException(name);
      }

      return m_templates[name];
    }
  }
}
