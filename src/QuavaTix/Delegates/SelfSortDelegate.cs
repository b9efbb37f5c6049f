/*
 * Delegate that compares two single object values and returns an int result.
 */
namespace QuavaTix.Delegates
{
  public delegate int SelfSortDelegate(object valueOne, object valueTwo);
}
