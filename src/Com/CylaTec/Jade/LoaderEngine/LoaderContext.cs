/*
 * Holds the output buffer and the constant table that every section of one load writes into, in
 * document order. A later constant set overwrites an earlier one.
 */
using System.Collections.Generic;
using System.Text;
using System;
namespace Com.CylaTec.Jade.LoaderEngine
{
	internal class LoaderContext
	{
		private StringBuilder m_stringBuilder;
		private Dictionary<String, String> m_constants;

		internal LoaderContext()
		{
			m_stringBuilder = new StringBuilder();
			m_constants = new Dictionary<String, String>();
		}

		internal StringBuilder StringBuilder
		{
			get { return m_stringBuilder; }
		}

		internal Dictionary<String, String> Constants
		{
			get { return m_constants; }
		}

		public override String ToString()
		{
			return m_stringBuilder.ToString();
		}
	}
}
