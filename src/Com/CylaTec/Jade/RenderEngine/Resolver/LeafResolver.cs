/*
 * Holds one piece of output text, either literal content or a fetched data value, and reports
 * itself as a leaf so the reader takes its Value instead of Children.
 */
using Com.CylaTec.Jade.RenderEngine.Exceptions;
using System.Collections.Generic;

namespace Com.CylaTec.Jade.RenderEngine.Resolver
{
    internal class LeafResolver : AbstractResolver
    {
        private string m_value;

        internal LeafResolver(string value)
        {
            m_value = value;
        }

        internal override bool IsParent()
        {
            return false;
        }

        internal override IEnumerator<AbstractResolver> Children
        {
            get
            {
                throw new ResolverIsNotParentException();
            }
        }

        internal override string Value
        {
            get
            {
                return m_value;
            }
        }
    }
}
