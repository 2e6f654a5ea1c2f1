using Com.JalroLin.Util.Text;
using Com.JalroLin.Products.RADGui.RADGui.Generated.Entities;

namespace Com.JalroLin.Products.RADGui.RADGui
{
	/// <summary>
	/// A generator that CodeGenerator runs on the project, writing its files from the templates.
	/// </summary>
	public interface ICodeGeneratorPlugin
	{
		string Name { get; }

		string Description { get; }

		/// <summary>
		/// The progress window the plugin reports its steps and files to.
		/// </summary>
		GenerationProgressForm GenerationProgressForm { get; set; }

		/// <summary>
		/// Adds the plugin's own steps to the progress window before generation starts.
		/// </summary>
		void UpdateStepCount(ProjectEntity project);

		void Generate(TemplateManager tm, ProjectEntity project);
	}
}
