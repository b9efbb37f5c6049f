/*
 * Immutable pair of a child name and the Type its value must have. ChildSortComparer reads it to
 * pick each child and type-check its value.
 */
using System;

namespace QuavaTix.Extender
{
  public class NameTypeExtender
  {
    private String m_childName;
    private Type m_type;

    public NameTypeExtender(String childName, Type type)
    {
      m_childName = childName;
      m_type = type;
    }

    internal String ChildName
    {
      get
      {
        return m_childName;
      }
    }

    internal Type Type
    {
      get
      {
        return m_type;
      }
    }
  }
}
