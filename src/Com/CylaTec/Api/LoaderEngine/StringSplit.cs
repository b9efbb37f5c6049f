/*
 * Cuts a string at any of several separators, keeping each separator occurrence as an element of
 * its own and dropping empty pieces. For example, "a{b}" with separators { and } gives a, {, b, }.
 */
using System;
using System.Collections.Generic;

namespace Com.CylaTec.Api.LoaderEngine
{
    class StringSplit
    {
        internal static List<string> Split(string input, string[] separators)
        {
            List<string> elems = new List<string>();
            elems.Add(input);

            foreach (string separator in separators)
            {
                // Separators are applied one after another to every current element. After a
                // replacement, i skips past the pieces just inserted.
                for (int i = 0; i < elems.Count; i++)
                {
                    List<string> subElems = Split(elems[i], separator);

                    // A single piece means this separator did not occur in the element.
                    if (subElems.Count == 1)
                        continue;

                    elems.RemoveAt(i);
                    elems.InsertRange(i, subElems);
                    i += subElems.Count - 1;
                }
            }

            return elems;
        }

        private static List<string> Split(string input, string separator)
        {
            List<string> elems = new List<string>();

            int start = 0;
            while (true)
            {
                int end = input.IndexOf(separator, start);

                if (end == Constant.NOT_FOUND)
                    break;

                if (start != end)
                    elems.Add(input.Substring(start, (end - start)));

                elems.Add(input.Substring(end, separator.Length));
                start = end + separator.Length;
            }

            // Trailing text after the last separator. An empty input yields an empty list.
            if (start != input.Length)
                elems.Add(input.Substring(start, (input.Length - start)));

            return elems;
        }
    }
}
