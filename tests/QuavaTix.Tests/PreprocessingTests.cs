/*
 * Checks preprocessing that runs before tag parsing: imports of other templates, constant
 * definitions and outputs, and flags set and tested. It also checks definitions nested inside a
 * constant's value, the specific exception for each malformed or circular construct, and a
 * document override that sees and rewrites the preprocessed text before parsing.
 */
using System;

using QuavaTix;
using Xunit;

namespace QuavaTix.Tests
{
    public class PreprocessingTests
    {
        [Fact]
        public void ImportsConstantsAndFlagsAreResolvedBeforeParsing()
        {
            // Traced: outer imports inner, giving abc. k=v defines a constant and prints nothing,
            // and a later k prints v. f sets a flag and f|on prints on. g was never set, so g|off
            // prints nothing. [x] is still parsed normally afterwards.
            string result = TestTemplate.Render("<+>outer</+>|<=>k=v</=><=>k</=>|<|>f</|><|>f|on</|><|>g|off</|>|[x]", t =>
            {
                t.AddTemplate("outer", "a<+>inner</+>c");
                t.AddTemplate("inner", "b");
                t.AddNamedParameter("x", "X");
            });

            Assert.Equal("abc|v|on|X", result);
        }

        [Theory]
        [InlineData("<=>a=<=>b=1</=><=>c=2</=>x</=>(<=>a</=>,<=>b</=>,<=>c</=>)", "(x,1,2)")]
        [InlineData("<=>a=<|>f</|><|>g</|>x</=>(<=>a</=>,<|>f|F</|>,<|>g|G</|>)", "(x,F,G)")]
        public void AdjacentDefinitionsInsideABlockAllSurvive(string text, string expected)
        {
            // The definitions of b and c inside a's value, or the flags f and g in the second
            // case, take effect, and a itself ends up holding only x.
            Assert.Equal(expected, TestTemplate.Render(text));
        }

        [Theory]
        [InlineData("<+>a", "ImportEndSeparatorMissingException")]
        [InlineData("<+>a<+>b</+>", "ImportEndSeparatorMissingException")]
        [InlineData("a</+>", "ImportStartSeparatorMissingException")]
        [InlineData("<+></+>", "ImportNameMissingException")]
        [InlineData("<+>main</+>", "CircularReferenceException")]
        [InlineData("<+>loop</+>", "CircularReferenceException")]
        [InlineData("<=>k=v", "ConstantEndSeparatorMissingException")]
        [InlineData("k</=>", "ConstantStartSeparatorMissingException")]
        [InlineData("<=></=>", "ConstantNameMissingException")]
        [InlineData("<|>f", "FlagEndSeparatorMissingException")]
        [InlineData("f</|>", "FlagStartSeparatorMissingException")]
        [InlineData("<|></|>", "FlagNameMissingException")]
        public void BadPreprocessingRaisesItsException(string text, string exceptionName)
        {
            // The setup adds loop, which imports main, so both a self-import and a two-step import
            // chain are reported as circular.
            Exception exception = Assert.ThrowsAny<Exception>(() => TestTemplate.Render(text, t => t.AddTemplate("loop", "<+>main</+>")));

            Assert.Equal(exceptionName, exception.GetType().Name);
        }

        [Fact]
        public void DocumentOverrideRewritesThePreprocessedDocument()
        {
            string seen = null;
            string result = TestTemplate.Render("<=>k=[x]</=><=>k</=>!", t =>
            {
                t.AddNamedParameter("x", "X");
                t.AddNamedParameter("y", "Y");
                t.AssignDocumentOverride(document =>
                {
                    seen = document;
                    return document.Replace("x", "y");
                });
            });

            // The override receives the text after constants are resolved but before tags are
            // parsed, and its result is what gets parsed, so [x] is rendered as [y] and prints Y.
            Assert.Equal("[x]!", seen);
            Assert.Equal("Y!", result);
        }
    }
}
