/*
 * Holds the renderer's error texts for an unknown node kind and for asking a resolver for the
 * wrong kind of result.
 */
namespace Com.CylaTec.Jade.RenderEngine
{
    internal static class Constant
    {
        // Exception
        internal const string EXCEPTION_NODE_UNKNOWN                    = "The node was unknown";
        internal const string EXCEPTION_RESOLVER_IS_NOT_PARENT          = "The resolver is not a parent";
        internal const string EXCEPTION_RESOLVER_IS_PARENT              = "The resolver is a parent";
    }
}
