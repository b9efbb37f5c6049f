/*
 * Contract for an object that turns a NodeExtender into an array of formatted strings.
 */
using QuavaTix.Extender;

namespace QuavaTix.Interfaces.Function
{
	public interface FormattedOutputsFunctionInterface
	{
		string[] Invoke(NodeExtender nodeExtender);
	}
}
