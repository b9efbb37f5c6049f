/*
 * Builds the whole template tree for a name, loading every imported template through the delegate,
 * then writes it into one fresh LoaderContext and returns the text. Constants live in that
 * context, so they carry across imported templates.
 */
using Com.CylaTec.Jade.LoaderEngine.Section;
using System;
namespace Com.CylaTec.Jade.LoaderEngine
{
	internal class DocumentLoader
	{
		private TemplateLoaderDelegate m_templateLoaderDelegate;
		private PreprocessingSeparatorsInterface m_preprocessingSeparators;

		public DocumentLoader(TemplateLoaderDelegate templateLoaderDelegate, PreprocessingSeparatorsInterface preprocessingSeparators)
		{
			m_templateLoaderDelegate = templateLoaderDelegate;
			m_preprocessingSeparators = preprocessingSeparators;
		}

		public String Load(String name)
		{
			LinkSection link = new LinkSection(name, m_templateLoaderDelegate, m_preprocessingSeparators, null);
			LoaderContext context = new LoaderContext();
			link.WriteToContext(context);
			return context.ToString();
		}
	}
}
