/*
 * Public exception that stores a resource's type name and builds its Message from it on each read.
 */
using System;

namespace QuavaTix.Exceptions
{
    public class ResourceNotFoundException : Exception
    {
        private string m_typeFullName;

        internal ResourceNotFoundException(string typeFullName) { m_typeFullName = typeFullName; }
        public override string Message
        {
            get
            {
                // A null name formats as empty text, giving "The resource '' was not found".
                return String.Format("The resource '{0}' was not found", m_typeFullName);
            }
        }
    }
}
