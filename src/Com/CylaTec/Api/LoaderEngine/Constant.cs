/*
 * Message texts for malformed template markers (imports, constants, flags, circular references)
 * and two shared integer constants.
 */
namespace Com.CylaTec.Api.LoaderEngine
{
  internal static class Constant
  {
    internal const string EXCEPTION_IMPORT_START_SEPERATOR_MISSING = "The template is missing an import start separator";

    internal const string EXCEPTION_IMPORT_END_SEPERATOR_MISSING = "The template is missing an import end separator";

    internal const string EXCEPTION_IMPORT_NAME_MISSING = "The template is missing an import name";

    internal const string EXCEPTION_SECTION_CIRCULAR_REFERENCE = "The template contains circular references";

    internal const string EXCEPTION_CONSTANT_END_SEPARATOR_MISSING = "The template is missing a constant end separator";

    internal const string EXCEPTION_CONSTANT_START_SEPARATOR_MISSING = "The template is missing a constant start separator";

    internal const string EXCEPTION_CONSTANT_NAME_MISSING = "The template is missing a constant name";

    internal const string EXCEPTION_FLAG_END_SEPARATOR_MISSING = "The template is missing a flag end separator";

    internal const string EXCEPTION_FLAG_START_SEPARATOR_MISSING = "The template is missing a flag start separator";

    internal const string EXCEPTION_FLAG_NAME_MISSING = "The template is missing a flag name";

    internal const int SPLIT_COUNT = 2;

    /// <summary>
    /// Equals the -1 that String.IndexOf returns when nothing is found.
    /// </summary>
    internal const int NOT_FOUND = -1;
  }
}
