/*
 * Contract for an object that turns a NodeExtender into one formatted string.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Function
{
	public interface FormattedOutputFunctionInterface
	{
		string Invoke(NodeExtender nodeExtender);
	}
}
