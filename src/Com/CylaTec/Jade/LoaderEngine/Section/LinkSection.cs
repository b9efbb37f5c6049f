/*
 * At construction, loads one template and parses it into an ordered list of sections: literal
 * text, constant gets and sets, and nested LinkSections for imports, which load recursively.
 * Writing replays that list in order. Parent links let each new import be checked against its
 * ancestors.
 */
using Com.CylaTec.Jade.LoaderEngine.Exceptions;
using System.Collections.Generic;
using System;
namespace Com.CylaTec.Jade.LoaderEngine.Section
{
	internal class LinkSection : AbstractSection
	{
		private String m_name;
		private List<AbstractSection> m_sections;
		private LinkSection m_parent;

		internal LinkSection(String name, TemplateLoaderDelegate templateLoaderDelegate, PreprocessingSeparatorsInterface preprocessingSeparators, LinkSection parent)
		{
			// Only ancestors are checked. A importing B, which imports A, throws; one template
			// importing the same child twice does not.
			CheckForCircularReference(name, parent);
			m_name = name;
			m_sections = new List<AbstractSection>();
			m_parent = parent;

			String template = templateLoaderDelegate(name);
			// StringSplitOptions.None keeps empty segments, so N separators give N + 1 segments
			// and each segment's role follows from its index.
			String[] segments = template.Split(new String[] { preprocessingSeparators.Import }, StringSplitOptions.None);
			if (!IsOdd(segments.Length))
			{
				throw new OddNumberOfImportSeperatorsException();
			}
			for (int index = 0; index < segments.Length; index++)
			{
				// Segments at indexes that IsOdd accepts name imported templates; the rest are
				// content, which is parsed for constants.
				if (IsOdd(index))
				{
					m_sections.Add(new LinkSection(segments[index], templateLoaderDelegate, preprocessingSeparators, this));
				}
				else
				{
					ParseContentAndConstant(segments[index], preprocessingSeparators.GetSetConstant);
				}
			}
		}

		internal void ParseContentAndConstant(String template, String preprocessingConstantSeparator)
		{
			String[] segments = template.Split(new String[] { preprocessingConstantSeparator }, StringSplitOptions.None);
			if (!IsOdd(segments.Length))
			{
				throw new OddNumberOfConstantGetSetSeperatorsException();
			}
			for (int index = 0; index < segments.Length; index++)
			{
				if (IsOdd(index))
				{
					String[] segment = segments[index].Split(new String[] { Constant.CONSTANT_ASSIGNMENT }, Constant.MAX_SPLIT_COUNT, StringSplitOptions.None);
					// When the split reaches Constant.MAX_SPLIT_COUNT pieces, the first piece is
					// the constant's name and the second its value; otherwise segment[0] names a
					// constant to read.
					if (segment.Length == Constant.MAX_SPLIT_COUNT)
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
					m_sections.Add(new ContentSection(segments[index]));
				}
			}
		}

		private static void CheckForCircularReference(String name, LinkSection parent)
		{
			for (LinkSection level = parent; level != null; level = level.m_parent)
			{
				if (level.m_name == name)
				{
					throw new CircularReferenceException();
				}
			}
		}

		private static Boolean IsOdd(int value)
		{
			return (value & Constant.MATH_ODD_FLAG) == Constant.MATH_ODD_RESULT;
		}

		internal override void WriteToContext(LoaderContext context)
		{
			foreach (AbstractSection section in m_sections)
			{
				section.WriteToContext(context);
			}
		}
	}
}
