/*
 * Message texts, including a positioned parse-error format, and the starting values the parser
 * uses for line, column and parent level.
 */
namespace Com.CylaTec.Api.ParserEngine
{
  internal static class Constant
  {
    internal const string EXCEPTION_MISSING_END_CHARACTER = "The document is missing an end character";

    internal const string EXCEPTION_MISSING_START_CHARACTER = "The document is missing a start character";

    internal const string EXCEPTION_MISSING_ESCAPE_CHARACTER = "The document is missing an escape character";

    internal const string EXCEPTION_TAG_NAME_INVALID = "The tag name is not valid";

    internal const string EXCEPTION_TAG_NAME_EMPTY = "The tag name is empty";

    internal const string EXCEPTION_PARENT_TAG_CANNOT_HAVE_NAME = "The parent tag cannot have a name";

    /// <summary>
    /// The slots are filled in this order by ParserException.Message: {0} is the offending
    /// character, {1} the line, {2} the column and {3} the text read just before it.
    /// </summary>
    internal const string EXCEPTION_PARSE = "The char '{0}' at line {1} and column {2} after the string '{3}' caused a parsing exception";

    internal const char CHAR_LINE_FEED = '\n';

    internal const int DEFAULT_PARENT_LEVEL = 0;

    /// <summary>
    /// Lines count from 1 while columns start at 0.
    /// </summary>
    internal const int DEFAULT_LINE = 1;

    internal const int DEFAULT_COLUMN = 0;

    internal const int DEBUG_BUFFER_MAX_COUNT = 30;
  }
}
