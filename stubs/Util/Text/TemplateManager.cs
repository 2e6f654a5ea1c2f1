// Stand-in for the maker's Com.JalroLin.Util.Text library, which can't be had: templates kept by
// name.
using System.Collections;

namespace Com.JalroLin.Util.Text
{
	public class TemplateManager
	{
		private Hashtable templates = new Hashtable();

		public void Register(Template template)
		{
			templates[template.Name] = template;
		}

		public Template this[string name]
		{
			get { return (Template)templates[name]; }
		}
	}
}
