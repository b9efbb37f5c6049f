using QuavaTix.Extender;

namespace QuavaTix.Delegates
{
	/// <summary>
	/// A delegate for a function returning a string.
	/// </summary>
	public delegate string FormattedOutputFunctionDelegate(NodeExtender nodeExtender);
}
