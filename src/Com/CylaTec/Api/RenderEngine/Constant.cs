/*
 * Fixed message texts for the exceptions thrown while the render tree is built or walked.
 */
namespace Com.CylaTec.Api.RenderEngine
{
  internal static class Constant
  {
    internal const string EXCEPTION_NODE_UNKNOWN = "The node was unknown";

    internal const string EXCEPTION_RESOLVER_IS_NOT_PARENT = "The resolver is not a parent";

    internal const string EXCEPTION_RESOLVER_IS_PARENT = "The resolver is a parent";
  }
}
