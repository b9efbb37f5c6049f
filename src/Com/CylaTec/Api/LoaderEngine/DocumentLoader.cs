/*
 * Builds a final template string from a named template in two passes. ParseImports expands import
 * tags recursively through a stack of SectionReaders, fetching each template's text with the
 * supplied delegate. ParseConstantsAndFlags then resolves constant and flag tags in the combined
 * text. Both passes cut text into sections with StringSplit, using separators taken from the
 * PreprocessingSeparatorsInterface. Because imports are inlined first, constants and flags defined
 * in one template apply to any later text, whichever template it came from. Malformed tags end the
 * load with one of the LoaderEngine exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Com.CylaTec.Api.LoaderEngine.Exceptions;
using Com.CylaTec.Api.LoaderEngine.Section;

namespace Com.CylaTec.Api.LoaderEngine
{
    class DocumentLoader
    {
        /// <summary>
        /// Maps a template name to its raw text. It is called once for the root and once for every
        /// import tag, so a template imported twice is fetched twice.
        /// </summary>
        private Func<string, string> m_templateLoaderDelegate;

        private PreprocessingSeparatorsInterface m_preprocessingSeparators;

        /// <summary>
        /// Import start and end separators. StringSplit keeps each occurrence as a section of its
        /// own so ParseImports can compare sections to them.
        /// </summary>
        private string[] m_importSeparators;

        /// <summary>
        /// The four separators cut out in the second pass. The center separators are not among
        /// them, so they stay inside content sections until a tag is closed and its text is split.
        /// </summary>
        private string[] m_constantFlagSeparators;

        public DocumentLoader(Func<string, string> templateLoaderDelegate, PreprocessingSeparatorsInterface preprocessingSeparators)
        {
            m_templateLoaderDelegate = templateLoaderDelegate;
            m_preprocessingSeparators = preprocessingSeparators;

            m_importSeparators = new string[] {
                    m_preprocessingSeparators.ImportStart,
                    m_preprocessingSeparators.ImportEnd
                };

            m_constantFlagSeparators = new string[] {
                    m_preprocessingSeparators.SetOutConstantStart,
                    m_preprocessingSeparators.SetOutConstantEnd,
                    m_preprocessingSeparators.OnOutFlagStart,
                    m_preprocessingSeparators.OnOutFlagEnd
                };
        }

        /// <summary>
        /// Imports are expanded before constants and flags, so tags inside imported templates are
        /// resolved in the same pass as the rest.
        /// </summary>
        public string Load(string name)
        {
            string template = ParseImports(name);
            return ParseConstantsAndFlags(template);
        }

        /// <summary>
        /// Walks the sections of the named template, and of every import, in reading order. Plain
        /// sections are copied to the output, and each import tag is replaced by the sections of
        /// the imported template.
        /// </summary>
        private string ParseImports(string name)
        {
            // The root name goes on the stack too, so a template that imports itself is caught as
            // circular.
            SectionReaders sectionReaders = new SectionReaders();
            sectionReaders.Add(name, new SectionReader(LoadImportSections(name)));

            bool hasImportStart = false;

            string importName = null;

            StringBuilder documentStringBuilder = new StringBuilder();

            // MoveNext pops readers that are exhausted, so after an import ends, reading carries
            // on right after its end separator in the importing template.
            while (sectionReaders.MoveNext())
            {
                if (sectionReaders.Section == m_preprocessingSeparators.ImportStart)
                {
                    // A second start before an end means the first import tag was never closed.
                    if (hasImportStart)
                        throw new ImportEndSeparatorMissingException();

                    hasImportStart = true;
                }
                else if (sectionReaders.Section == m_preprocessingSeparators.ImportEnd)
                {
                    if (!hasImportStart)
                        throw new ImportStartSeparatorMissingException();

                    // A start followed directly by an end leaves importName null.
                    if (String.IsNullOrEmpty(importName))
                        throw new ImportNameMissingException();

                    // Only names still on the reader stack count. The same template may be
                    // imported several times in a row, but not inside itself, directly or through
                    // other templates.
                    if (sectionReaders.ContainsName(importName))
                        throw new CircularReferenceException();

                    // Pushed on top, so its sections are read next in place of the tag. Its own
                    // imports are handled the same way.
                    sectionReaders.Add(importName, new SectionReader(LoadImportSections(importName)));

                    hasImportStart = false;

                    importName = null;
                }
                else if (hasImportStart)
                {
                    // The section between the start and end separators is taken as the import
                    // name.
                    importName = sectionReaders.Section;
                }
                else
                {
                    documentStringBuilder.Append(sectionReaders.Section);
                }
            }

            // Input ended inside an import tag.
            if (hasImportStart)
                throw new ImportEndSeparatorMissingException();

            return documentStringBuilder.ToString();
        }

        /// <summary>
        /// Fetches the text through the delegate and cuts it at the import separators, keeping the
        /// separators as elements.
        /// </summary>
        private List<string> LoadImportSections(string name)
        {
            string template = m_templateLoaderDelegate.Invoke(name);
            return StringSplit.Split(template, m_importSeparators);
        }

        /// <summary>
        /// Resolves constant and flag tags by repeated passes over a section list. Each pass stops
        /// at the first change it makes, rewrites the list and restarts with fresh state, so only
        /// definitions placed before a use are seen. Example: the sections start, 'A'+center+'x',
        /// end, 'hi ', start, 'A', end first become ConstantSetSection(A,x), 'hi ', start, 'A',
        /// end. Next they become ConstantSetSection(A,x), 'hi ', ConstantOutSection(A). Then the
        /// out section is replaced by content 'x', and the last pass returns 'hi x'.
        /// </summary>
        private string ParseConstantsAndFlags(string template)
        {
            List<AbstractSection> sections =
                StringSplit.Split(
                    template,
                    m_constantFlagSeparators).ConvertAll<AbstractSection>(ConvertToSection);

            while (true)
            {
                // Empty text splits into no sections at all. Dropping an unresolved out tag can
                // also leave the list empty.
                if (sections.Count == 0)
                    return String.Empty;

                Dictionary<string, string> constants = new Dictionary<string, string>();

                List<string> flags = new List<string>();

                // Indices of the most recent open constant tag and open flag tag in this pass.
                int constantStartIndex = Constant.NOT_FOUND;

                int flagStartIndex = Constant.NOT_FOUND;

                // Holds the text of the tag being read, because each start resets it. On the final
                // pass it holds all the content.
                StringBuilder stringBuilder = new StringBuilder();

                for (int i = 0; i < sections.Count; i++)
                {
                    if (sections[i] is ConstantSetSection)
                    {
                        ConstantSetSection constantSetSection = (ConstantSetSection)sections[i];

                        // A later assignment to the same name overwrites the earlier one.
                        constants[constantSetSection.Name] = constantSetSection.Value;
                    }
                    else if (sections[i] is FlagOnSection)
                    {
                        FlagOnSection flagOnSection = (FlagOnSection)sections[i];

                        flags.Add(flagOnSection.Name);
                    }
                    else if (sections[i] is ConstantOutSection)
                    {
                        ConstantOutSection constantOutSection = (ConstantOutSection)sections[i];

                        // An out tag is always consumed, whether or not it resolves.
                        sections.RemoveAt(i);

                        // With no earlier definition the tag produces nothing, and the scan
                        // restarts on the shortened list.
                        if (!constants.ContainsKey(constantOutSection.Name))
                            break;

                        sections.Insert(i, new ContentSection(constants[constantOutSection.Name]));

                        // Restart the scan, because indices and the state collected so far no
                        // longer match the changed list.
                        break;
                    }
                    else if (sections[i] is FlagOutSection)
                    {
                        FlagOutSection flagOutSection = (FlagOutSection)sections[i];

                        sections.RemoveAt(i);

                        // If the flag was not turned on earlier, the tag is simply dropped.
                        // Otherwise its value is inserted as text.
                        if (!flags.Contains(flagOutSection.Name))
                            break;

                        sections.Insert(i, new ContentSection(flagOutSection.Value));

                        break;
                    }
                    else if (sections[i] is ConstantStartSection)
                    {
                        // Opening a tag discards the text gathered so far. Only the name text that
                        // follows matters until the tag closes.
                        constantStartIndex = i;
                        stringBuilder = new StringBuilder();
                    }
                    else if (sections[i] is FlagStartSection)
                    {
                        flagStartIndex = i;
                        stringBuilder = new StringBuilder();
                    }
                    else if (sections[i] is ConstantEndSection)
                    {
                        // A flag start after this constant start means a flag tag is still open
                        // inside it, so this end cannot close it.
                        if (constantStartIndex == Constant.NOT_FOUND || constantStartIndex < flagStartIndex)
                            throw new ConstantStartSeparatorMissingException();

                        if (stringBuilder.Length == 0)
                            throw new ConstantNameMissingException();

                        // Definitions from inner tags already resolved inside this range are moved
                        // past its end so that RemoveRange keeps them. end is where the closing
                        // section now sits.
                        int end = ShiftConstantSetsAndFlagOns(
                            sections,
                            constantStartIndex,
                            i);

                        // Removes the start section, the name text and the end section. The new
                        // section then goes at the start position, ahead of the moved definitions.
                        sections.RemoveRange(constantStartIndex, (end - constantStartIndex) + 1);

                        // With no center separator the text is a constant use. Otherwise result[0]
                        // is the name and result[1] the value to assign.
                        string[] result = stringBuilder.ToString().Split(
                            new string[] {m_preprocessingSeparators.SetConstantCenter},
                            Constant.SPLIT_COUNT,
                            StringSplitOptions.None);

                        if (result.Length == 1)
                            sections.Insert(constantStartIndex, new ConstantOutSection(result[0]));
                        else
                            sections.Insert(constantStartIndex, new ConstantSetSection(result[0], result[1]));

                        break;
                    }
                    else if (sections[i] is FlagEndSection)
                    {
                        // Mirrors the constant case: a more recent constant start means a constant
                        // tag is still open inside this flag tag.
                        if (flagStartIndex == Constant.NOT_FOUND || flagStartIndex < constantStartIndex)
                            throw new FlagStartSeparatorMissingException();

                        if (stringBuilder.Length == 0)
                            throw new FlagNameMissingException();

                        int end = ShiftConstantSetsAndFlagOns(
                            sections,
                            flagStartIndex,
                            i);

                        sections.RemoveRange(flagStartIndex, (end - flagStartIndex) + 1);

                        string[] result = stringBuilder.ToString().Split(
                            new string[] {m_preprocessingSeparators.OutFlagCenter},
                            Constant.SPLIT_COUNT,
                            StringSplitOptions.None);

                        // Without a center separator the tag turns the flag on. With one, it
                        // outputs result[1] if flag result[0] is on.
                        if (result.Length == 1)
                            sections.Insert(flagStartIndex, new FlagOnSection(result[0]));
                        else
                            sections.Insert(flagStartIndex, new FlagOutSection(result[0], result[1]));

                        break;
                    }
                    else if (sections[i] is ContentSection)
                    {
                        ContentSection contentSection = (ContentSection)sections[i];

                        // Only content sections add text, so set and on definitions never appear
                        // in the output.
                        stringBuilder.Append(contentSection.Value);
                    }

                    // Reached after the last section is handled without a restart. Any tag still
                    // open is an error; otherwise the collected content is the result.
                    if (i == (sections.Count - 1))
                    {
                        if (constantStartIndex != Constant.NOT_FOUND)
                            throw new ConstantEndSeparatorMissingException();

                        if (flagStartIndex != Constant.NOT_FOUND)
                            throw new FlagEndSeparatorMissingException();

                        return stringBuilder.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Moves every FlagOnSection and ConstantSetSection between startIndex and endIndex to just
        /// after the closing section, and returns the closing section's new index. Example: start,
        /// FlagOn, 'n', end at indices 0 to 3 becomes start, 'n', end, FlagOn, and the method
        /// returns 2.
        /// </summary>
        private static int ShiftConstantSetsAndFlagOns(List<AbstractSection> sections, int startIndex, int endIndex)
        {
            // j counts the moved sections. Each move shifts the closing section one place left, so
            // both the loop bound and the result drop by one.
            int j = 0;
            for (int i = startIndex; i <= (endIndex - j); i++)
            {
                if (sections[i] is FlagOnSection || sections[i] is ConstantSetSection)
                {
                    AbstractSection section = sections[i];
                    sections.RemoveAt(i);
                    sections.Insert((endIndex - j), section);
                    j++;
                    // Index i now holds the element that followed the moved one, so it is examined
                    // again.
                    i--;
                }
            }

            return endIndex - j;
        }

        /// <summary>
        /// A piece that equals one of the four separators exactly becomes a marker section.
        /// Everything else becomes content.
        /// </summary>
        private AbstractSection ConvertToSection(string section)
        {
            if (section == m_preprocessingSeparators.SetOutConstantStart)
                return new ConstantStartSection();

            if (section == m_preprocessingSeparators.SetOutConstantEnd)
                return new ConstantEndSection();

            if (section == m_preprocessingSeparators.OnOutFlagStart)
                return new FlagStartSection();

            if (section == m_preprocessingSeparators.OnOutFlagEnd)
                return new FlagEndSection();

            return new ContentSection(section);
        }
    }
}
