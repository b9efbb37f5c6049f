/*
 * Builds a section tree from a named template. The constructor fetches the template text through
 * the delegate and splits it on the import separator. The odd-indexed pieces are names of other
 * templates, each loaded recursively as a child RootSection. The even-indexed pieces are parsed
 * into content, flag and constant sections. WriteToContext then replays the sections in document
 * order into one shared context.
 */
using System;
using System.Collections.Generic;
using Com.CylaTec.Api.LoaderEngine.Exceptions;

namespace Com.CylaTec.Api.LoaderEngine.Section
{
	internal class RootSection : AbstractSection
	{
		private string m_name;

		private List<AbstractSection> m_sections;
		private RootSection m_parent;

		internal RootSection(string name, TemplateLoaderDelegate templateLoaderDelegate, PreprocessingSeparatorsInterface preprocessingSeparators, RootSection parent)
		{
			// The check runs before the template is loaded, so a template that imports itself or
			// one of its ancestors throws instead of recursing forever. Only the parent chain is
			// checked, so the same name may still be imported in separate branches.
			CheckForCircularReference(name, parent);

			m_name = name;
			m_sections = new List<AbstractSection>();
			m_parent = parent;

			string template = templateLoaderDelegate(name);
			// With "#" as the separator, "a#x#b" yields three pieces and is accepted, while "a#x"
			// yields two pieces and throws. An odd piece count means the separators come in pairs.
			string[] imports = template.Split(new string[]{ preprocessingSeparators.Import }, StringSplitOptions.None);

			if (!IsOdd(imports.Length))
				throw new OddNumberOfImportSeperatorsException();

			// Even indices hold the text outside import markers, and odd indices hold the names
			// between a pair. Each child gets this section as its parent for the circularity
			// check.
			for (int i = 0; i < imports.Length; ++i)
				if (IsOdd(i))
					m_sections.Add(
						new RootSection(imports[i], templateLoaderDelegate, preprocessingSeparators, this));
				else
					Parse(imports[i], preprocessingSeparators);
		}

		/// <summary>
		/// Each pass finds the next constant separator and the next flag separator from pos. It
		/// handles whichever comes first and turns any text before it into a ContentSection. Text
		/// with no separators becomes a single ContentSection, and empty text adds nothing.
		/// </summary>
		internal void Parse(string template, PreprocessingSeparatorsInterface preprocessingSeparators)
		{
			int pos = 0;

			for (; ; )
			{
				//start position of constant start and end
				int constantStart = template.IndexOf(preprocessingSeparators.GetSetConstantStartEnd, pos);
				//start position of flag start and end
				int flagStart = template.IndexOf(preprocessingSeparators.GetSetFlagStartEnd, pos);

				if (constantStart == Constant.NOT_FOUND && flagStart == Constant.NOT_FOUND)
					break;

				// IsLessThan treats a missing flag separator as coming after any constant one.
				if (IsLessThan(flagStart, constantStart))
				{
					if (pos != flagStart)
						m_sections.Add(new ContentSection(template.Substring(pos, flagStart - pos)));

					// The search for the closing separator starts past the opening one, so the
					// opening separator is not matched again.
					int flagEnd = template.IndexOf(preprocessingSeparators.GetSetFlagStartEnd, flagStart + preprocessingSeparators.GetSetFlagStartEnd.Length);
					if (flagEnd == Constant.NOT_FOUND)
						throw new OddNumberOfFlagGetSetSeperatorsException();

					string tag = template.Substring(flagStart + preprocessingSeparators.GetSetFlagStartEnd.Length, flagEnd - flagStart - preprocessingSeparators.GetSetFlagStartEnd.Length);
					// A flag tag split into SPLIT_COUNT pieces is a conditional get with a name
					// and a value. Without the center separator, the whole tag is the name of a
					// flag to set.
					string[] tagData = tag.Split(new string[] { preprocessingSeparators.GetSetFlagCenter }, Constant.SPLIT_COUNT, StringSplitOptions.None);

				if (tagData.Length == Constant.SPLIT_COUNT)
				{
					// The value is appended verbatim and never parsed again, so a constant tag
					// inside it could not take effect.
					if (tagData[1].Contains(preprocessingSeparators.GetSetConstantStartEnd))
						throw new ConstantInFlagException();

					m_sections.Add(new FlagGetSection(tagData[0], tagData[1]));
				}
				else
					m_sections.Add(new FlagSetSection(tagData[0]));

				pos = flagEnd + preprocessingSeparators.GetSetFlagStartEnd.Length;
				}
				else
				{
					if (pos != constantStart)
						m_sections.Add(new ContentSection(template.Substring(pos, constantStart - pos)));

					int constantEnd = template.IndexOf(preprocessingSeparators.GetSetConstantStartEnd, constantStart + preprocessingSeparators.GetSetConstantStartEnd.Length);
					if (constantEnd == Constant.NOT_FOUND)
						throw new OddNumberOfConstantGetSetSeperatorsException();

					string tag = template.Substring(constantStart + preprocessingSeparators.GetSetConstantStartEnd.Length, constantEnd - constantStart - preprocessingSeparators.GetSetConstantStartEnd.Length);
					string[] tagData = tag.Split(new string[] { preprocessingSeparators.GetSetConstantCenter }, Constant.SPLIT_COUNT, StringSplitOptions.None);

					if (tagData.Length == Constant.SPLIT_COUNT)
					{
						if (tagData[1].Contains(preprocessingSeparators.GetSetFlagStartEnd))
							throw new FlagInConstantException();

						m_sections.Add(new ConstantSetSection(tagData[0], tagData[1]));
					}
					else
						m_sections.Add(new ConstantGetSection(tagData[0]));

					pos = constantEnd + preprocessingSeparators.GetSetConstantStartEnd.Length;
				}
			}

			// Adds any text left after the last closing separator.
			if (pos < template.Length)
				m_sections.Add(new ContentSection(template.Substring(pos, template.Length - pos)));
		}

		private static void CheckForCircularReference(string name, RootSection parent)
		{
			// Walks from the direct parent up to the root, comparing names.
			for (RootSection root = parent; root != null; root = root.m_parent)
				if (root.m_name == name)
					throw new CircularReferenceException();
		}

		private static bool IsOdd(int value)
		{
			// Checks the lowest bit, which is correct for non-negative values such as array
			// lengths and indices.
			return (value & 1) == 1;
		}

		internal override void WriteToContext(LoaderContext context)
		{
			// A child RootSection writes into the same context at its import position. Flags and
			// constants set inside an import are therefore visible to the sections after it.
			foreach (AbstractSection section in m_sections)
				section.WriteToContext(context);
		}

		internal static bool IsLessThan(int value, int compare)
		{
			// NOT_FOUND never counts as earlier. For example, (NOT_FOUND, 5) gives false and (3,
			// NOT_FOUND) gives true, while two found positions compare normally.
			if (value == Constant.NOT_FOUND)
				return false;
			else if (compare == Constant.NOT_FOUND)
				return true;
			else
				return value < compare;
		}
	}
}
