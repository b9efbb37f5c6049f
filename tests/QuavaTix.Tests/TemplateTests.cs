/*
 * Checks the template sources: MemoryTemplate rendering by entry name, its duplicate and
 * missing-name errors, rendering to a stream in a given encoding, and EmbeddedResourceTemplate,
 * which loads templates and their imports from assembly resources.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

using QuavaTix;
using QuavaTix.Exceptions;
using Xunit;

namespace QuavaTix.Tests
{
    public class TemplateTests
    {
        [Fact]
        public void MemoryTemplateRendersItsTemplate()
        {
            Assert.Equal("Hi you", TestTemplate.Render("Hi [who]", t => t.AddNamedParameter("who", "you")));
        }

        [Fact]
        public void MemoryTemplateRejectsDuplicateAndUnknownNames()
        {
            // The constructor argument names the entry template; Render fails because no template
            // is stored under that name, and the message quotes it.
            MemoryTemplate template = new MemoryTemplate("missing");
            template.AddTemplate("main", "x");

            Assert.Throws<TemplateAlreadyExistsException>(() => template.AddTemplate("main", "y"));
            TemplateDoesNotExistException exception = Assert.Throws<TemplateDoesNotExistException>(() => template.Render());
            Assert.Contains("'missing'", exception.Message);
        }

        [Fact]
        public void RenderToStreamUsesTheEncoding()
        {
            MemoryTemplate template = new MemoryTemplate("main");
            template.AddTemplate("main", "Grüße [x]");
            template.AddNamedParameter("x", "ß");

            using (MemoryStream stream = new MemoryStream())
            {
                template.Render(stream, Encoding.Unicode);

                // The stream may start with a byte order mark, so a leading U+FEFF is trimmed
                // before comparing.
                Assert.Equal("Grüße ß", Encoding.Unicode.GetString(stream.ToArray()).TrimStart('\uFEFF'));
            }
        }

        [Fact]
        public void EmbeddedResourceTemplateLoadsTemplatesAndImports()
        {
            Assembly assembly = typeof(TemplateTests).Assembly;
            // The error message below shows the resource name is formed from the namespace and the
            // path with '/' turned into '.' plus a .tem suffix.
            EmbeddedResourceTemplate template = new EmbeddedResourceTemplate(assembly, "QuavaTix.Tests", "Templates/greeting");
            template.AddNamedParameter("name", "Ann");
            template.AddNamedParameter("from", "Bob");

            Assert.Equal("Hello Ann -- Bob", template.Render());

            EmbeddedResourceTemplate missing = new EmbeddedResourceTemplate(assembly, "QuavaTix.Tests", "Templates/none");
            TemplateDoesNotExistException exception = Assert.Throws<TemplateDoesNotExistException>(() => missing.Render());
            Assert.Contains("QuavaTix.Tests.Templates.none.tem", exception.Message);
        }
    }
}
