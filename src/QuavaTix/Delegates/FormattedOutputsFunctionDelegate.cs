using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
	/// <summary>
	/// A delegate for a function returning a string array.
	/// </summary>
	public delegate string[] FormattedOutputsFunctionDelegate(NodeExtender nodeExtender);
}
