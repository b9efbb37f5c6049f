/*
 * Contract for something invoked with a node extender, a name and a value list.
 */
using System.Collections.Generic;
using QuavaTix.Extender;


namespace QuavaTix.Interfaces.Override
{
	public interface EmptyOverrideInterface
	{
			void  Invoke(NodeExtender nodeExtender, string name, List<object> values);
	}
}
