/*
 * Partial path holding a single name as given; no null or empty check is made.
 */
namespace QuavaTix.Path
{
	public class PartialPath : AbstractPartialPath
	{
		private string m_partialName;

		public
		PartialPath(string partialName)
		{
			m_partialName = partialName;
		}

		public
		override string PartialName
		{
			get
			{
				return m_partialName;
			}
		}
	}
}
