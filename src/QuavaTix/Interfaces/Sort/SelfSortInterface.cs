/*
 * Object form of the SelfSortDelegate Compare signature, plus a System.Type property.
 */
using System;

namespace QuavaTix.Interfaces.Sort 
{
  public interface SelfSortInterface
  {
    int Compare(object valueOne, object valueTwo);

    Type Type
    {
      get;
    }
  }
}
