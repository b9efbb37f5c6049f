/*
 * Shared fixtures: a Family with three Kids, and a helper that stores markup as the template
 * "main" on a fresh MemoryTemplate, runs the setup and renders.
 */
using System;
using System.Collections.Generic;

using QuavaTix;

namespace QuavaTix.Tests
{
    public class Kid
    {
        public string Name { get; set; }
        public int Age { get; set; }
    }

    public class Family
    {
        public string Title { get; set; }
        public List<Kid> Kids { get; set; }

        /// <summary>
        /// The names are out of alphabetical order and two ages are equal, so sorts visibly reorder
        /// the list and ties can be tested.
        /// </summary>
        public static Family Create()
        {
            return new Family
            {
                Title = "T",
                Kids = new List<Kid>
                {
                    new Kid { Name = "Zed", Age = 5 },
                    new Kid { Name = "Bea", Age = 5 },
                    new Kid { Name = "Amy", Age = 9 }
                }
            };
        }
    }

    public static class TestTemplate
    {
        /// <summary>
        /// The setup runs after the text is stored and before Render. A null setup renders with no
        /// parameters or callbacks.
        /// </summary>
        public static string Render(string text, Action<MemoryTemplate> setup = null)
        {
            MemoryTemplate template = new MemoryTemplate("main");
            template.AddTemplate("main", text);
            if (setup != null)
            {
                setup(template);
            }
            return template.Render();
        }
    }
}
