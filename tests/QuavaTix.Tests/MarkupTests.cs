/*
 * Checks the default markup and its error reporting: substitution blocks with child, parent, root,
 * conditional, transparent and escaped tags, parser errors wrapped with position and preceding
 * text, unclosed tags, and the setters that replace every special character and preprocessing
 * separator.
 */
using System;

using QuavaTix;
using QuavaTix.Configuration;
using QuavaTix.Exceptions;
using Xunit;

namespace QuavaTix.Tests
{
    public class MarkupTests
    {
        [Fact]
        public void DefaultMarkupRendersEveryTagKind()
        {
            Action<MemoryTemplate> setup = t =>
            {
                t.AddNamedParameter("f", Family.Create());
                t.AddNamedParameter("xs", new[] { "a", "b" });
                t.AddNamedParameter("g", "G");
            };

            // After the first ':' the block content is literal text and child tags, so the second
            // ':' and the trailing ',' are printed as text.
            Assert.Equal("T:Zed,Bea,Amy,", TestTemplate.Render("[f:[.Title]:[.Kids:[.Name],]]", setup));
            Assert.Equal("<a><b>", TestTemplate.Render("[xs:<[*]>]", setup));
            // [**:...] steps up from each kid to the family, so Title is read once per kid.
            Assert.Equal("Zed/T Bea/T Amy/T ", TestTemplate.Render("[f:[.Kids:[.Name]/[**:[.Title]] ]]", setup));
            // [***:...] reaches the root parameters from inside the kid loop, so g prints once for
            // each of the three kids.
            Assert.Equal("GGG", TestTemplate.Render("[f:[.Kids:[***:[.g]]]]", setup));
            // ? prints when the name has a value and ! when it does not; f exists and none does
            // not.
            Assert.Equal("yes+no", TestTemplate.Render("[f?yes][f!no]+[none?yes][none!no]", setup));
            // The transparent ~ loops over the three kids while [.Title] still reads the family,
            // giving T per kid.
            Assert.Equal("TTT", TestTemplate.Render("[f:[.Kids~[.Title]]]", setup));
            // The escape doubles itself for a literal $ and stands before [ and ] to make them
            // literal text.
            Assert.Equal("$[x]", TestTemplate.Render("$$$[x$]", setup));
        }

        [Theory]
        [InlineData("ab\n[a b]", "TagNameInvalidException", "line 2 and column 3", "'ab\n[a'")]
        [InlineData("[]", "TagNameEmptyException", "line 1 and column 2", "'['")]
        [InlineData("x]", "MissingStartCharacterException", "line 1 and column 2", "'x'")]
        [InlineData("$x", "MissingEscapeCharacterException", "line 1 and column 2", "'$'")]
        [InlineData("[*a]", "ParentTagCannotHaveNameException", "line 1 and column 3", "'[*'")]
        public void BadMarkupRaisesParserException(string text, string innerName, string position, string preceding)
        {
            Exception exception = Assert.ThrowsAny<Exception>(() => TestTemplate.Render(text));

            Assert.Equal("ParserException", exception.GetType().Name);
            Assert.Equal(innerName, exception.InnerException.GetType().Name);
            Assert.Contains(position, exception.Message);
            Assert.Contains(preceding, exception.Message);
        }

        [Theory]
        [InlineData("[a")]
        [InlineData("[a:[.b]")]
        public void UnclosedTagRaisesMissingEndCharacter(string text)
        {
            // An unclosed tag is thrown as MissingEndCharacterException itself, not wrapped in
            // ParserException.
            Exception exception = Assert.ThrowsAny<Exception>(() => TestTemplate.Render(text));

            Assert.Equal("MissingEndCharacterException", exception.GetType().Name);
        }

        [Fact]
        public void SettersChangeEveryMarkupCharacterAndSeparator()
        {
            string text = "(+part+)(=k#K=)(|f|)(=k=)(|f~F|)(|g~G|){xs@<{/}>}{o&Y}{none^N}{o@{-h}}{xs%x}\\{\\}";
            string result = TestTemplate.Render(text, t =>
            {
                t.AddTemplate("part", "P:");
                t.SpecialCharacterSubstitution = '@';
                t.SpecialCharacterEscape = '\\';
                t.SpecialCharacterIf = '&';
                t.SpecialCharacterIfNot = '^';
                t.SpecialCharacterStart = '{';
                t.SpecialCharacterChild = '-';
                t.SpecialCharacterEnd = '}';
                t.SpecialCharacterTransparent = '%';
                t.SpecialCharacterParent = '/';
                t.PreprocessingSeparatorImportStart = "(+";
                t.PreprocessingSeparatorImportEnd = "+)";
                t.PreprocessingSeparatorSetOutConstantStart = "(=";
                t.PreprocessingSeparatorSetConstantCenter = "#";
                t.PreprocessingSeparatorSetOutConstantEnd = "=)";
                t.PreprocessingSeparatorOnOutFlagStart = "(|";
                t.PreprocessingSeparatorOutFlagCenter = "~";
                t.PreprocessingSeparatorOnOutFlagEnd = "|)";
                t.AddNamedParameter("o", new { h = "H" });
                t.AddNamedParameter("xs", new[] { "1", "2" });
            });

            // Traced: P: from the import, K from the constant, F from flag f, G hidden because g
            // is unset, <1><2> from xs, Y and N from the if and if-not tags, H from the child h of
            // o, xx from the transparent tag over two items, and {} from the two escapes.
            Assert.Equal("P:KF<1><2>YNHxx{}", result);
        }

        [Fact]
        public void RepeatedOrEmptyCustomizationFailsAtRender()
        {
            // Each case is only detected when Render runs: a start character equal to the default
            // end, an import end equal to '[', a constant center equal to '|', and an empty flag
            // end separator.
            Assert.Throws<CustomizationInvalidException>(() => TestTemplate.Render("x", t => t.SpecialCharacterStart = ']'));
            Assert.Throws<CustomizationInvalidException>(() => TestTemplate.Render("x", t => t.PreprocessingSeparatorImportEnd = "["));
            Assert.Throws<CustomizationInvalidException>(() => TestTemplate.Render("x", t => t.PreprocessingSeparatorSetConstantCenter = "|"));
            Assert.Throws<CustomizationInvalidException>(() => TestTemplate.Render("x", t => t.PreprocessingSeparatorOnOutFlagEnd = ""));
        }
    }
}
