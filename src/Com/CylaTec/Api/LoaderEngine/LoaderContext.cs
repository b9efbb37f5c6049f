/*
 * Holds the state that sections share while they write: the output text, the constant map and the
 * list of set flags. The same context is passed through the whole section tree, so state written
 * earlier is seen by sections written later.
 */
using System.Collections.Generic;
using System.Text;

namespace Com.CylaTec.Api.LoaderEngine
{
	internal class LoaderContext
	{
		private StringBuilder m_stringBuilder;
		private Dictionary<string, string> m_constants;
		private List<string> m_flags;

		internal LoaderContext()
		{
			m_stringBuilder = new StringBuilder();
			m_constants = new Dictionary<string, string>();
			m_flags = new List<string>();
		}

		internal StringBuilder StringBuilder
		{
			get { return m_stringBuilder; }
		}

		internal Dictionary<string, string> Constants
		{
			get { return m_constants; }	
		}

		internal List<string> Flags
		{
			get { return m_flags; }	
		}

		/// <summary>
		/// Returns everything the sections have appended so far.
		/// </summary>
		public override string ToString()
		{
			return m_stringBuilder.ToString();
		}
	}
}
