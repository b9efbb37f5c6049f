/*
 * Raised when a character other than a parent, end or tag-kind character follows the parent marker
 * of a tag.
 */
using System;

namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
    internal class ParentTagCannotHaveNameException : Exception
    {
        internal ParentTagCannotHaveNameException()
        {
        }

        public override string Message
        {
            get
            {
                return Constant.EXCEPTION_PARENT_TAG_CANNOT_HAVE_NAME;
            }
        }
    }
}
