/*
 * Raised with the conflicting template name, which is formatted into the Constant message each
 * time Message is read.
 */
using System;

namespace QuavaTix.Exceptions
{
    public class TemplateAlreadyExistsException : Exception
    {
        private string m_name;
        
        internal TemplateAlreadyExistsException(string name)
        {
            m_name = name;
        }

        public
        override string Message
        {
            get
            {
                return String.Format(Constant.EXCEPTION_TEMPLATE_ALREADY_EXISTS, m_name);
            }
        }
    }
}
