/*
 * Compare takes two object arrays, and NameTypeExtenders exposes an array of NameTypeExtender.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Sort 
{
  public interface ChildSortInterface
  {    
    int Compare(object[] valuesOne, object[] valuesTwo);

    NameTypeExtender[] NameTypeExtenders
    {
      get;
    }
  }
}
