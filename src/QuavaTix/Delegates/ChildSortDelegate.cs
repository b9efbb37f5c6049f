/*
 * Delegate that takes two object arrays and returns an int comparison.
 */
namespace QuavaTix.Delegates
{
  public delegate int ChildSortDelegate(object[] valuesOne, object[] valuesTwo);
}
