using System;
namespace Com.CylaTec.Jade.DataEngine.Handler.Child
{
	internal class DefaultChildHandler : AbstractChildHandler
	{
		internal DefaultChildHandler(ReflectionCache reflectionCache, Object data, String name)
			: base(reflectionCache, data, name)
		{
		}

		/// <summary>
		/// End of the chain: any name no earlier handler resolved yields null. It never touches a
		/// successor.
		/// </summary>
		internal override Object Invoke()
		{
			return null;
		}
	}
}
