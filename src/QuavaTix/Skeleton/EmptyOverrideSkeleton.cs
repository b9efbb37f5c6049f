/*
 * Pairs an AbstractPath with an EmptyOverrideDelegate, so a plain delegate can serve wherever
 * EmptyOverridePathInterface is expected; Invoke passes its arguments straight to that delegate.
 */
using System.Collections.Generic;

using QuavaTix.Path;
using QuavaTix.Extender;
using QuavaTix.Delegates;
using QuavaTix.Interfaces.Override;

namespace QuavaTix.Skeleton
{
	internal class EmptyOverrideSkeleton
		: EmptyOverridePathInterface
	{
		private AbstractPath m_path;
		private EmptyOverrideDelegate m_emptyOverrideDelegate;

		/// <summary>
		/// Stores both arguments as given. Path returns the path, and every Invoke call reaches the
		/// same delegate.
		/// </summary>
		internal EmptyOverrideSkeleton ( AbstractPath path, EmptyOverrideDelegate emptyOverrideDelegate )
		{
			m_path = path;
			m_emptyOverrideDelegate = emptyOverrideDelegate;
		}

		public AbstractPath Path { get { return m_path; } }

		public void Invoke ( NodeExtender nodeExtender, string name, List<object> values )
		{
			m_emptyOverrideDelegate.Invoke(nodeExtender, name, values);
		}
	}
}
