using System;
namespace Com.CylaTec.Jade.DataEngine.Exceptions
{
	internal class ResetNotImplementedException : Exception
	{
		internal ResetNotImplementedException(Exception innerException) : base(String.Empty, innerException) {}

		public override String Message
		{
			get { return "The reset method on the ienumerator instance is not implemented. See the inner exception for more information."; }
		}
	}
}
