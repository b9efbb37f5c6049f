namespace Com.CylaTec.Api.LoaderEngine.Section
{
    using System.Collections.Generic;
    using Com.CylaTec.Api.LoaderEngine.Exceptions;

    /// <summary>
    /// The class that represents a link to another section of the template.
    /// </summary>
    internal class LinkSection : AbstractSection
    {
        /// <summary>
        /// The name of the LinkSection.
        /// </summary>
        private string m_name; // needed for circular detection

        /// <summary>
        /// The sections in the <see cref="LinkSection"/>.
        /// </summary>
        private List<AbstractSection> m_sections;

        /// <summary>
        /// The parent of this <see cref="LinkSection"/>.
        /// </summary>
        private LinkSection m_parent; // needed for circular detection

        /// <summary>
        ///  Initializes a new instance of the <see cref="LinkSection"/> class.
        /// </summary>
        /// <param name="name">The name of the <see cref="LinkSection"/>.</param>
        /// <param name="templateLoaderDelegate">
        /// A delegate pointing to a function that returns the template that corresponds
        /// to a given template name.
        /// </param>
        /// <param name="preprocessingSeparators">
        /// The separators used in pre-processing a template.
        /// </param>
        /// <param name="parent">The parent of this <see cref="LinkSection"/>.</param>
        internal LinkSection(
            string name,
            TemplateLoaderDelegate templateLoaderDelegate,
            PreprocessingSeparatorsInterface preprocessingSeparators,
            LinkSection parent)
        {
            // Checked before loading so a loop fails at once instead of recursing without end.
            CheckForCircularReference(name, parent);

            m_name = name;
            m_sections = new List<AbstractSection>();
            m_parent = parent;

            string template = templateLoaderDelegate(name);

            // Splitting on the one import separator alternates text and names: "a<sep>x<sep>b"
            // gives text "a", import "x", text "b".
            string[] segments = template.Split(new string[] { preprocessingSeparators.Import }, System.StringSplitOptions.None);

            // An even segment count means an unpaired separator, which is rejected.
            if (!IsOdd(segments.Length))
            {
                throw new OddNumberOfImportSeperatorsException();
            }

            for (int i = 0; i < segments.Length; i++)
            {
                if (IsOdd(i))
                {
                    // Each import becomes a child with this section as parent, giving the child
                    // the ancestor chain for its circular check.
                    m_sections.Add(new LinkSection(segments[i], templateLoaderDelegate, preprocessingSeparators, this));
                }
                else
                {
                    ParseContentAndConstant(segments[i], preprocessingSeparators.GetSetConstant);
                }
            }
        }

        /// <summary>
        /// Parses a string and adds all constants and plain text to <see cref="m_sections"/>.
        /// </summary>
        /// <param name="template">
        /// The template of content and constants to be turned into section objects.
        /// </param>
        /// <param name="preprocessingConstantSeparator">The separator used for constants.</param>
        internal void ParseContentAndConstant(string template, string preprocessingConstantSeparator)
        {
            // The same odd and even scheme applies to the constant separator: odd segments are
            // constant tags.
            string[] segments = template.Split(new string[] { preprocessingConstantSeparator }, System.StringSplitOptions.None);

            if (!IsOdd(segments.Length))
            {
                throw new OddNumberOfConstantGetSetSeperatorsException();
            }

            for (int j = 0; j < segments.Length; j++)
            {
                if (IsOdd(j))
                {
                    // A tag that splits into SPLIT_COUNT parts sets a constant; otherwise it reads
                    // the constant by name.
                    string[] segment = segments[j].Split(new string[] { "=" }, Constant.SPLIT_COUNT, System.StringSplitOptions.None);

                    if (segment.Length == Constant.SPLIT_COUNT)
                    {
                        m_sections.Add(new ConstantSetSection(segment[0], segment[1]));
                    }
                    else
                    {
                        m_sections.Add(new ConstantGetSection(segment[0]));
                    }
                }
                else
                {
                    m_sections.Add(new ContentSection(segments[j]));
                }
            }
        }

        /// <summary>
        /// Check for a circular reference in the template by name.
        /// </summary>
        /// <param name="name">Name of this section.</param>
        /// <param name="parent">Parent of this section.</param>
        private static void CheckForCircularReference(string name, LinkSection parent)
        {
            // Only ancestors are walked, so two sibling sections may import the same template.
            for (LinkSection level = parent; level != null; level = level.m_parent)
            {
                if (level.m_name == name)
                {
                    throw new CircularReferenceException();
                }
            }
        }

        /// <summary>
        /// Returns true if the given value is odd.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <returns>True if odd.</returns>
        private static bool IsOdd(int value)
        {
            return (value & 1) == 1;
        }

        /// <inheritdoc />
        internal override void WriteToContext(LoaderContext context)
        {
            // Writes the children in document order, recursing into imported sections.
            foreach (AbstractSection section in m_sections)
            {
                section.WriteToContext(context);
            }
        }
    }
}
