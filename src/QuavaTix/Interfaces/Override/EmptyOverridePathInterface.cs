/*
 * Adds a readable AbstractPath to the empty override contract, exposed beside Invoke.
 */
using QuavaTix.Path;

namespace QuavaTix.Interfaces.Override
{
	public interface EmptyOverridePathInterface : EmptyOverrideInterface
	{
		AbstractPath Path {get;}
	}
}
