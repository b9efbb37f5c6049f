using System;

namespace Com.CylaTec.Jade.LoaderEngine.Exceptions
{
    class OddNumberOfConstantSeperatorsException : Exception
    {
        internal OddNumberOfConstantSeperatorsException() { }
        public override string Message
        {
            get
            {
                return "The section contains an odd number of constant seperators";
            }
        }
    }
}
