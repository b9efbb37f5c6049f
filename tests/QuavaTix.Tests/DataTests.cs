/*
 * Checks the ways data reaches a template: named and unnamed parameters, booleans, objects, lists,
 * arrays, enumerators, dictionaries and indexers. It also checks that caching limits a callback to
 * one run per name and item, and that a NodeExtender can reach its value, position, parent,
 * children and roots. ReflectionTool is also checked on its own, outside any template.
 */
using System;
using System.Collections.Generic;

using QuavaTix;
using QuavaTix.Extender;
using QuavaTix.Tool;
using Xunit;

namespace QuavaTix.Tests
{
    /// <summary>
    /// An object readable only through a string indexer; [l:[.abc]] reads it through the indexer
    /// and gets ABC.
    /// </summary>
    public class Lookup
    {
        public string this[string key]
        {
            get { return key.ToUpper(); }
        }
    }

    /// <summary>
    /// A Dictionary subclass, used to show that a derived dictionary is also read by key.
    /// </summary>
    public class Lookups : Dictionary<string, string>
    {
    }

    public class DataTests
    {
        [Fact]
        public void ParametersOfEveryKindAreRead()
        {
            string text = "[flag?F][text]|[Title]|[yes?Y][no?N][no!n]|[k:[.Name!none]]|[xs:[*]][ys:[*]][e:[*]]|[d:[.a][.z!-]]|[l:[.abc]]|[s:[.a]][m:[.b]]";
            // Expected output segments in order: flag and text; the unnamed parameter's Title; the
            // boolean tags; the null Name fallback; list, array and enumerator items; the
            // dictionary with a missing key; the indexer; and the sorted and derived dictionaries.
            string result = TestTemplate.Render(text, t =>
            {
                // A named parameter with no value is enough to make [flag?F] print F.
                t.AddNamedParameter("flag");
                t.AddNamedParameter("text", "txt");
                // An unnamed parameter exposes its properties as root tags, so [Title] prints T.
                t.AddParameter(Family.Create());
                t.AddNamedParameter("yes", true);
                t.AddNamedParameter("no", false);
                // A new Kid has a null Name, so [.Name!none] prints none.
                t.AddNamedParameter("k", new Kid());
                t.AddNamedParameter("xs", new List<string> { "1", "2" });
                t.AddNamedParameter("ys", new[] { 3, 4 });
                t.AddNamedParameter("e", new List<int> { 5, 6 }.GetEnumerator());
                // The key z is missing, so the !- fallback prints -.
                t.AddNamedParameter("d", new Dictionary<string, string> { { "a", "A" } });
                t.AddNamedParameter("l", new Lookup());
                t.AddNamedParameter("s", new SortedDictionary<string, string> { { "a", "S" } });
                t.AddNamedParameter("m", new Lookups { { "b", "M" } });
            });

            Assert.Equal("Ftxt|T|Yn|none|123456|A-|ABC|SM", result);
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 2)]
        public void CachingRunsACallbackOncePerNameAndItem(bool caching, int expectedCalls)
        {
            int calls = 0;
            string result = TestTemplate.Render("[x][x]", t =>
            {
                t.Caching = caching;
                t.AddOutputFunction("x", n => (++calls).ToString());
            });

            Assert.Equal(expectedCalls, calls);
            Assert.Equal(caching ? "11" : "12", result);
        }

        [Fact]
        public void NodeExtenderReadsTheNodeAndItsRelatives()
        {
            string result = TestTemplate.Render("[f:[.Kids:[.Info];]]", t =>
            {
                t.AddNamedParameter("f", Family.Create());
                // Traced for Zed: Position is 1-based out of Length 3. Parent is the Family node.
                // FetchChildNodes("Age")[0] holds 5 and that child list has length 1. Root f has
                // one node whose Kids length is 3. Three Parent hops from a kid reach null.
                t.AddOutputFunction(new[] { "f", "Kids", "Info" }, n => string.Join(",",
                    ((Kid)n.RawValue).Name,
                    n.FetchRawProperty("Name"),
                    n.FetchRawProperty<int>("Age"),
                    n.Position + "/" + n.Length,
                    ((Family)n.Parent.RawValue).Title,
                    n.FetchChildNodes("Age")[0].RawValue,
                    n.FetchChildLength("Age"),
                    n.FetchRootNodes("f")[0].FetchChildLength("Kids"),
                    n.FetchRootLength("f"),
                    n.Parent.Parent.Parent == null));
            });

            Assert.Equal("Zed,Zed,5,1/3,T,5,1,3,1,True;Bea,Bea,5,2/3,T,5,1,3,1,True;Amy,Amy,9,3/3,T,9,1,3,1,True;", result);
        }

        [Fact]
        public void ReflectionToolReadsPropertiesLikeTemplates()
        {
            ReflectionTool reflectionTool = new ReflectionTool();
            Kid kid = new Kid { Name = "Amy", Age = 9 };

            Assert.Equal("Amy", reflectionTool.FetchRawProperty(kid, "Name"));
            Assert.Equal(9, reflectionTool.FetchRawProperty<int>(kid, "Age"));
            Assert.Null(reflectionTool.FetchRawProperty(kid, "Missing"));
            // A missing property reads as null, and a null object read as int gives the default 0.
            Assert.Equal(0, reflectionTool.FetchRawProperty<int>(null, "Age"));
        }
    }
}
