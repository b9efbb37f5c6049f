/*
 * Base of the resolver tree: a parent resolver supplies Children, a leaf supplies Value, and
 * IsParent tells the reader which one to ask for.
 */
using Com.CylaTec.Jade.RenderEngine.Exceptions;
using System.Collections.Generic;

namespace Com.CylaTec.Jade.RenderEngine.Resolver
{
    internal abstract class AbstractResolver
    {
        protected AbstractResolver()
        {
        }

        internal abstract bool IsParent();

        internal abstract IEnumerator<AbstractResolver> Children
        {
            get;
        }

        internal abstract string Value
        {
            get;
        }
    }
}
