/*
 * The sink the parser writes into. Tags come in five kinds (substitution, transparent, if, if-not,
 * output) and three addressing modes: parent tags by numeric level, child and root tags by name.
 * Output adders return nothing, while the other twelve adders return an OutputNodeInterface.
 * Parent lets ContentState climb back up when it reads an end character; it treats a null Parent
 * as having no open tag.
 */
namespace Com.CylaTec.Api.ParserEngine
{
  internal interface OutputNodeInterface
  {
    OutputNodeInterface AddParentSubstitutionTag(int level);

    OutputNodeInterface AddParentTransparentTag(int level);

    OutputNodeInterface AddParentIfTag(int level);

    OutputNodeInterface AddParentIfNotTag(int level);

    void AddParentOutputTag(int level);

    OutputNodeInterface AddChildSubstitutionTag(string name);

    OutputNodeInterface AddChildTransparentTag(string name);

    OutputNodeInterface AddChildIfTag(string name);

    OutputNodeInterface AddChildIfNotTag(string name);

    void AddChildOutputTag(string name);
      
    OutputNodeInterface AddRootSubstitutionTag(string name);

    OutputNodeInterface AddRootTransparentTag(string name);

    OutputNodeInterface AddRootIfTag(string name);

    OutputNodeInterface AddRootIfNotTag(string name);

    void AddRootOutputTag(string name);
    
    void AddContent(string content);

    OutputNodeInterface Parent
    {
      get;
    }
  }
}
