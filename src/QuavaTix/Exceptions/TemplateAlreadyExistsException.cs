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
                return String.Format("The template '{0}' already exists", m_name);
            }
        }
    }
}
