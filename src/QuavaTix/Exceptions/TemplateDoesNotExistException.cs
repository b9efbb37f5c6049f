/*
 * Carries the requested template name, which is formatted into the Constant message each time
 * Message is read.
 */
using System;

namespace QuavaTix.Exceptions
{
    public class TemplateDoesNotExistException : Exception
    {
        private string m_name;
        
        internal TemplateDoesNotExistException(string name)
        {
            m_name = name;
        }

        public
        override string Message
        {
            get
            {
                return String.Format(Constant.EXCEPTION_TEMPLATE_DOES_NOT_EXIST, m_name);
            }
        }
    }
}
