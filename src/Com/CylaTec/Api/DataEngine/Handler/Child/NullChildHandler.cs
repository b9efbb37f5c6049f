/*
 * First link of the child chains. A null object yields null at once, and only non-null objects
 * reach the later handlers that call GetType.
 */
namespace Com.CylaTec.Api.DataEngine.Handler.Child
{
  internal class NullChildHandler : AbstractChildHandler
  {
    internal NullChildHandler(ReflectionCache reflectionCache, object data, string name)
      : base(reflectionCache, data, name)
    {
    }

    internal override object Invoke()
    {
      if (m_data != null)
      {
        return m_successor.Invoke();
      }

      return null;
    }
  }
}
