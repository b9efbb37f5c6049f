/*
 * Full path holding the names array as given. The array is kept by reference, so later changes the
 * caller makes to it show through FullNames.
 */
namespace QuavaTix.Path
{
	public class FullPath : AbstractFullPath
	{
		private string[] m_fullNames;

		public
		FullPath(string[] fullNames)
		{
			m_fullNames = fullNames;
		}

		public
		override string[] FullNames
		{
			get
			{
				return m_fullNames;
			}
		}
	}
}
