/*
 * Holds the characters the template parser treats as special, each exposed as a read-write
 * property of SpecialCharactersInterface. A new instance starts from the Constant defaults, and
 * callers may replace any character afterwards. Each setter stores its value as given, without
 * comparing it to the other characters.
 */
using System;

using Com.CylaTec.Api.ParserEngine;

namespace QuavaTix.Context
{
  internal class SpecialCharactersContext : SpecialCharactersInterface
  {
    /// <summary>
    /// There is one field per role, and each backs the property of the same name.
    /// </summary>
    private Char m_substitution;
    private Char m_escape;
    private Char m_if;
    private Char m_ifNot;
    private Char m_start;
    private Char m_child;
    private Char m_end;
    private Char m_transparent;
    private Char m_parent;

    /// <summary>
    /// Every field starts from its matching DEFAULT_..._SPECIAL_CHARACTER constant, so reading a
    /// property before any set gives that default.
    /// </summary>
    internal SpecialCharactersContext()
    {
      m_substitution = Constant.DEFAULT_SUBSTITUTION_SPECIAL_CHARACTER;
      m_escape = Constant.DEFAULT_ESCAPE_SPECIAL_CHARACTER;
      m_if = Constant.DEFAULT_IF_SPECIAL_CHARACTER;
      m_ifNot = Constant.DEFAULT_IF_NOT_SPECIAL_CHARACTER;
      m_start = Constant.DEFAULT_START_SPECIAL_CHARACTER;
      m_child = Constant.DEFAULT_CHILD_SPECIAL_CHARACTER;
      m_end = Constant.DEFAULT_END_SPECIAL_CHARACTER;
      m_transparent = Constant.DEFAULT_TRANSPARENT_SPECIAL_CHARACTER;
      m_parent = Constant.DEFAULT_PARENT_SPECIAL_CHARACTER;
    }

    /// <summary>
    /// Setting this changes only this instance's field, not the default it started from.
    /// </summary>
    public Char Substitution
    {
      get
      {
        return m_substitution;
      }

      set
      {
        m_substitution = value;
      }
    }

    public Char Escape
    {
      get
      {
        return m_escape;
      }

      set
      {
        m_escape = value;
      }
    }

    public Char If
    {
      get
      {
        return m_if;
      }

      set
      {
        m_if = value;
      }
    }

    public Char IfNot
    {
      get
      {
        return m_ifNot;
      }

      set
      {
        m_ifNot = value;
      }
    }

    public Char Start
    {
      get
      {
        return m_start;
      }

      set
      {
        m_start = value;
      }
    }

    public Char Child
    {
      get
      {
        return m_child;
      }

      set
      {
        m_child = value;
      }
    }

    public Char End
    {
      get
      {
        return m_end;
      }

      set
      {
        m_end = value;
      }
    }

    public Char Transparent
    {
      get
      {
        return m_transparent;
      }

      set
      {
        m_transparent = value;
      }
    }

    public Char Parent
    {
      get
      {
        return m_parent;
      }

      set
      {
        m_parent = value;
      }
    }
  }
}
