/*
 * Template node used in rendering: the Is methods classify its kind and its addressing mode, Name,
 * ParentLevel and Content give its details, and FetchChildNodes enumerates its body.
 */
using System.Collections.Generic;

namespace Com.CylaTec.Api.RenderEngine
{
  internal interface InputNodeInterface
  {
    bool IsContent();

    bool IsOutputTag();

    bool IsSubstitutionTag();

    bool IsTransparentTag();

    bool IsIfTag();

    bool IsIfNotTag();

    bool IsParentTag();

    bool IsChildTag();

    bool IsRootTag();

    string Name
    {
      get;
    }

    int ParentLevel
    {
      get;
    }

    string Content
    {
      get;
    }

    IEnumerator<InputNodeInterface> FetchChildNodes();
  }
}
