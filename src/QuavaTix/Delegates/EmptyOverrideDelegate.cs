/*
 * Defines the callback shape taking a node extender, a name and a value list.
 */
using System.Collections.Generic;

using QuavaTix.Extender;
using QuavaTix.Interfaces.Override;

namespace QuavaTix.Delegates
{
	public delegate void EmptyOverrideDelegate ( NodeExtender nodeExtender, string name, List<object> values );
}
