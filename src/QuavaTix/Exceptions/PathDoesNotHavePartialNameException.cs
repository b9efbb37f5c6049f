/*
 * Path exceptions with fixed messages. AbstractFullPath.PartialName throws the partial-name one,
 * so a full path never yields a partial name.
 */
using System;

namespace QuavaTix.Exceptions
{
    public class PathDoesNotHavePartialNameException : Exception
    {
        internal PathDoesNotHavePartialNameException() { }

        public
        override string Message
        {
            get
            {
                return Constant.EXCEPTION_PATH_DOES_NOT_HAVE_PARTIAL_NAME;
            }
        }
    }

    /// <summary>
    /// AbstractPartialPath.FullNames throws this one; check IsFull before asking a path for its
    /// full names.
    /// </summary>
    public class PathDoesNotHaveFullNamesException : Exception
    {
        internal PathDoesNotHaveFullNamesException() { }

        public
        override string Message
        {
            get
            {
                return Constant.EXCEPTION_PATH_DOES_NOT_HAVE_FULL_NAMES;
            }
        }
    }
}
