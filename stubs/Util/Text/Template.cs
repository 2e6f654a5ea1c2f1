// Stand-in for the maker's Com.JalroLin.Util.Text library, which can't be had: a named text
// template read from a file.
using System.IO;

namespace Com.JalroLin.Util.Text
{
	public class Template
	{
		private string name;
		private string text;

		public Template(string name, string path)
		{
			this.name = name;
			this.text = File.ReadAllText(path);
		}

		public string Name
		{
			get { return name; }
		}

		public string Text
		{
			get { return text; }
		}
	}
}
