/*
 * Extends the single-string output contract so implementers also expose an AbstractPath.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Function
{
	public interface FormattedOutputFunctionPathInterface : FormattedOutputFunctionInterface
	{
		AbstractPath Path { get; }
	}
}
