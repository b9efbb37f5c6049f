/*
 * Extends the string-array output contract so implementers also expose an AbstractPath.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Function
{
	public interface FormattedOutputsFunctionPathInterface : FormattedOutputsFunctionInterface
	{
		AbstractPath Path { get; }
	}
}
