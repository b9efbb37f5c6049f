/*
 * Paths come in two sealed-off shapes. A full path carries an array of names; a partial path
 * carries one name. IsFull tells them apart. Reading the member that the other shape owns throws
 * the matching path exception, so callers should branch on IsFull first.
 */
namespace QuavaTix.Path
{
	public abstract class AbstractPath
	{
		/// <summary>
		/// Internal, so only this assembly can tell the shapes apart without triggering an
		/// exception.
		/// </summary>
		internal abstract bool IsFull();

		public abstract string[] FullNames { get; }

		public abstract string PartialName { get; }
	}

	public abstract class AbstractPartialPath : AbstractPath
	{
		/// <summary>
		/// Sealed so that a partial path subclass cannot claim to be full or supply full names.
		/// </summary>
		internal sealed override bool IsFull()
		{
			return false;
		}

		public sealed override string[] FullNames
		{
			get
			{
				throw new QuavaTix.Exceptions.PathDoesNotHaveFullNamesException();
			}
		}
	}
	
	public abstract class AbstractFullPath : AbstractPath
	{
		internal sealed override bool IsFull()
		{
			return true;
		}

		public sealed override string PartialName
		{
			get
			{
				throw new QuavaTix.Exceptions.PathDoesNotHavePartialNameException();
			}
		}
	}
}
