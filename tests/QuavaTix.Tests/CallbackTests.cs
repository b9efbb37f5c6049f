/*
 * Checks callbacks registered on a MemoryTemplate: overrides that supply, edit or add items,
 * output, conditional and observer functions, formatters and sorts, each picked by a tag name, a
 * partial path or a full path. Each test builds markup, registers callbacks in the setup action of
 * TestTemplate.Render, renders once and compares the whole string. The shared Family data (Zed 5,
 * Bea 5, Amy 9) makes positions and sort orders easy to predict.
 */
using System;
using System.Collections.Generic;

using QuavaTix;
using QuavaTix.Extender;
using QuavaTix.Path;
using Xunit;

namespace QuavaTix.Tests
{
    public class CallbackTests
    {
        /// <summary>
        /// Orders kid nodes by their Age property, read through FetchRawProperty. Equal ages return
        /// 0, so Zed and Bea tie, which ChainedSortsBreakTiesInOrder relies on.
        /// </summary>
        private static int ByAge(NodeExtender one, NodeExtender two)
        {
            return one.FetchRawProperty<int>("Age").CompareTo(two.FetchRawProperty<int>("Age"));
        }

        /// <summary>
        /// Uses an ordinal comparison, so names are ordered by character code and not by culture.
        /// </summary>
        private static int ByName(NodeExtender one, NodeExtender two)
        {
            return string.CompareOrdinal(one.FetchRawProperty<string>("Name"), two.FetchRawProperty<string>("Name"));
        }

        [Fact]
        public void OverridesSupplyEditAndAddItems()
        {
            // Expected output traced: the xs pre-override supplies a and b even though xs was
            // never added as a parameter. The ys post-override reverses 1,2,3 to 321. The wildcard
            // override on o adds the child tag name plus the node value "O" for each child tag it
            // meets, so [.p] gives pO and [.q] gives qO.
            string result = TestTemplate.Render("[xs:[*]]|[ys:[*]]|[o:[.p][.q]]", t =>
            {
                t.AddNamedParameter("ys", new[] { "1", "2", "3" });
                t.AddNamedParameter("o", "O");
                t.AddPreOverride("xs", n => new object[] { "a", "b" });
                t.AddPostOverride("ys", (n, values) => values.Reverse());
                t.AddWildcardOverride(new[] { "o" }, (n, name, values) => values.Add(name + n.RawValue));
            });

            Assert.Equal("ab|321|pOqO", result);
        }

        [Fact]
        public void FirstMatchingPreOverrideWins()
        {
            // Both overrides match xs, but only the first one added (by plain name) is used,
            // giving <a><b>; the path-array override that would yield c never shows up.
            string result = TestTemplate.Render("[xs:<[*]>]", t =>
            {
                t.AddPreOverride("xs", n => new object[] { "a", "b" });
                t.AddPreOverride(new[] { "xs" }, n => new object[] { "c" });
            });

            Assert.Equal("<a><b>", result);
        }

        [Fact]
        public void PathsSelectCallbacksByPartialOrFullNames()
        {
            // Each kid prints abd. A is matched by bare name, B by a full path array and C by a
            // trailing partial path. For D, the FullPath function added first is used instead of
            // the PartialPath one, which would print the position.
            string result = TestTemplate.Render("[f:[.Kids:[.A][.B][.C][.D]]]", t =>
            {
                t.AddNamedParameter("f", Family.Create());
                t.AddOutputFunction("A", n => "a");
                t.AddOutputFunction(new[] { "f", "Kids", "B" }, n => "b");
                t.AddOutputFunction(new[] { "Kids", "C" }, n => "c");
                t.AddOutputFunction(new FullPath(new[] { "f", "Kids", "D" }), n => "d");
                t.AddOutputFunction(new PartialPath("D"), n => n.Position.ToString());
            });

            Assert.Equal("abd1abd2abd3", result);
        }

        [Fact]
        public void FunctionsAddConditionsValuesAndObservations()
        {
            List<int> observed = new List<int>();
            // Traced: yes is true and prints Y, no is false and hides N, one outputs 1, and many
            // yields two items, each wrapped in <>. Seen records the 1-based positions 1, 2, 3 and
            // writes nothing, so the last segment is empty.
            string result = TestTemplate.Render("[yes?Y][no?N][one]|[many:<[*]>]|[f:[.Kids:[.Seen]]]", t =>
            {
                t.AddNamedParameter("f", Family.Create());
                t.AddConditionalFunction("yes", n => true);
                t.AddConditionalFunction("no", n => false);
                t.AddOutputFunction("one", n => "1");
                t.AddOutputsFunction("many", n => new[] { "2", "3" });
                t.AddObserverFunction("Seen", n => observed.Add(n.Position));
            });

            Assert.Equal("Y1|<2><3>|", result);
            Assert.Equal(new[] { 1, 2, 3 }, observed);
        }

        [Fact]
        public void LocalFormatterGoesBeforeGlobalFormatter()
        {
            // Traced: n has only the global int formatter and prints #7. The f/Kids/Age path has a
            // local int formatter, which is used instead, giving (5) (5) (9). The local formatter
            // typed to string never fires because Age is an int.
            string result = TestTemplate.Render("[n] [f:[.Kids:[.Age] ]]", t =>
            {
                t.AddNamedParameter("n", 7);
                t.AddNamedParameter("f", Family.Create());
                t.AddGlobalFormatter(typeof(int), v => "#" + v);
                t.AddLocalFormatter(new[] { "f", "Kids", "Age" }, typeof(int), v => "(" + v + ")");
                t.AddLocalFormatter("Age", typeof(string), v => "never");
            });

            Assert.Equal("#7 (5) (5) (9) ", result);
        }

        [Fact]
        public void SortsOrderItems()
        {
            // The setup is shared by three renders; each Render call builds a fresh template, so
            // sorts do not carry over.
            Action<MemoryTemplate> family = t => t.AddNamedParameter("f", Family.Create());

            Assert.Equal("Amy Bea Zed ", TestTemplate.Render("[f:[.Kids:[.Name] ]]", t =>
            {
                family(t);
                // An ordinal name sort turns Zed, Bea, Amy into Amy Bea Zed.
                t.AddSort("Kids", ByName);
            }));
            Assert.Equal("a b c 1 ", TestTemplate.Render("[xs:[*] ]", t =>
            {
                t.AddNamedParameter("xs", new object[] { "c", 1, "a", "b" });
                // The comparison is registered for string items only: the strings come out as a b
                // c, and the int 1 ends up after them in the expected output.
                t.AddSelfSort("xs", typeof(string), (one, two) => string.CompareOrdinal((string)one, (string)two));
            }));
            Assert.Equal("Amy Zed Bea ", TestTemplate.Render("[f:[.Kids:[.Name] ]]", t =>
            {
                family(t);
                // Age and Name are fetched into an array per kid in the order given. The lambda
                // sorts by age descending, then name descending: Amy (9), then Zed before Bea.
                t.AddChildSort("Kids", new[] { new NameTypeExtender("Age", typeof(int)), new NameTypeExtender("Name", typeof(string)) },
                    (one, two) => ((int)two[0]).CompareTo((int)one[0]) != 0 ? ((int)two[0]).CompareTo((int)one[0]) : string.CompareOrdinal((string)two[1], (string)one[1]));
            }));
        }

        [Fact]
        public void ChainedSortsBreakTiesInOrder()
        {
            // ByAge puts Zed and Bea (both 5) ahead of Amy (9), and ByName, added second, then
            // orders the tie as Bea before Zed.
            string result = TestTemplate.Render("[f:[.Kids:[.Name] ]]", t =>
            {
                t.AddNamedParameter("f", Family.Create());
                t.AddSort("Kids", ByAge);
                t.AddSort("Kids", ByName);
            });

            Assert.Equal("Bea Zed Amy ", result);
        }
    }
}
