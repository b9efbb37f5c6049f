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
                return String.Format("The template '{0}' does not exist", m_name);
            }
        }
    }
}
