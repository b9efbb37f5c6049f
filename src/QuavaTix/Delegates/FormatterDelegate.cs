/*
 * Delegate that converts an arbitrary object value into a string.
 */
namespace QuavaTix.Delegates
{
  public delegate string FormatterDelegate(object value);
}
