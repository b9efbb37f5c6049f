/*
 * Exception whose Message always returns the fixed
 * Constant.EXCEPTION_ODD_NUMBER_OF_GET_SET_CONSTANT_SEPERATORS text; its internal constructor
 * means only this assembly can create it.
 */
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
                return Constant.EXCEPTION_ODD_NUMBER_OF_GET_SET_CONSTANT_SEPERATORS;
            }
        }
    }
}
