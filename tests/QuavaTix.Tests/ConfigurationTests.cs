/*
 * Checks the configuration objects a template accepts: a StringBuilder logger that receives the
 * parse log, a FunctionConfiguration bundling callbacks, sorts and the caching switch, and
 * character and separator configurations that replace the markup syntax. Invalid markup settings
 * are shown to fail only when Render runs.
 */
using System;
using System.Text;

using QuavaTix;
using QuavaTix.Configuration;
using QuavaTix.Exceptions;
using QuavaTix.Extender;
using Xunit;

// The parse log goes through the process-wide Trace listeners: tests run one at a time so that no other
// render writes into a logger under test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuavaTix.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void LoggerReceivesTheParseLog()
        {
            StringBuilder log = new StringBuilder();

            TestTemplate.Render("a[x:[.y]]", t =>
            {
                t.AddLogger(log);
                t.AddNamedParameter("x", new { y = "Y" });
            });

            // Log lines are split on Environment.NewLine. Literal text and root tags sit at two
            // spaces of indent, and a child tag one level down sits at four.
            string[] lines = log.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Contains("  a", lines);
            Assert.Contains("  AddRootSubstitutionTag:x", lines);
            Assert.Contains("    AddChildOutputTag:y", lines);
        }

        [Fact]
        public void BehaviorCustomizationAppliesItsCallbacksAndCaching()
        {
            int calls = 0;
            FunctionConfiguration configuration = new FunctionConfiguration();
            configuration.AddFormattedOutputFunction("one", n => "1");
            configuration.AddFormattedOutputsFunction("many", n => new[] { "b", "a" });
            configuration.AddSelfSort("many", typeof(string), (one, two) => string.CompareOrdinal((string)one, (string)two));
            configuration.AddFormattedOutputFunction("count", n => (++calls).ToString());
            // With caching off, the count callback runs for each [count] tag, so it yields 1 then
            // 2 instead of repeating 1.
            configuration.Caching = false;

            // Traced: one gives 1, many is sorted ordinally from b,a to ab, and the uncached count
            // gives 12.
            string result = TestTemplate.Render("[one]|[many]|[count][count]", t => t.ApplyBehaviorCustomization(configuration));

            Assert.Equal("1|ab|12", result);
        }

        [Fact]
        public void MarkUpCustomizationAppliesCharactersAndSeparators()
        {
            SpecialCharactersConfiguration characters = new SpecialCharactersConfiguration();
            characters.Substitution = '@';
            characters.Escape = '\\';
            characters.If = '&';
            characters.IfNot = '^';
            characters.Start = '{';
            characters.Child = '-';
            characters.End = '}';
            characters.Transparent = '%';
            characters.Parent = '/';
            PreprocessingSeparatorsConfiguration separators = new PreprocessingSeparatorsConfiguration();
            separators.ImportStart = "(+";
            separators.ImportEnd = "+)";
            separators.SetOutConstantStart = "(=";
            separators.SetConstantCenter = "#";
            separators.SetOutConstantEnd = "=)";
            separators.OnOutFlagStart = "(|";
            separators.OutFlagCenter = "~";
            separators.OnOutFlagEnd = "|)";
            // The clone is taken before Start is changed to '<'. The markup below still uses '{',
            // and the expected output shows that the applied copy keeps '{'.
            SpecialCharactersConfiguration copy = (SpecialCharactersConfiguration)characters.Clone();
            characters.Start = '<';

            // In the expected output, P: comes from the import, K from the constant (whose
            // definition prints nothing), F from the flag that was set just before, Y and N from
            // the if and if-not tags, x from the transparent tag, and { from the escaped start
            // character.
            string result = TestTemplate.Render("(+part+)(=k#K=)(=k=)(|f|)(|f~F|){o@{-h}{/}}{o&Y}{none^N}{o%x}\\{", t =>
            {
                t.AddTemplate("part", "P:");
                t.AddNamedParameter("o", "O");
                t.ApplyMarkUpCustomization(copy);
                t.ApplyMarkUpCustomization(separators);
            });

            Assert.Equal("P:KFOYNx{", result);
            // A default-built SpecialCharactersConfiguration is rejected with
            // CustomizationInvalidException, and only at render time.
            Assert.Throws<CustomizationInvalidException>(() => TestTemplate.Render("x", t => t.ApplyMarkUpCustomization(new SpecialCharactersConfiguration())));
        }
    }
}
