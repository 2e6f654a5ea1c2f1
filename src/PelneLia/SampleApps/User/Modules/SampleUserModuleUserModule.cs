/*
 * User module whose SampleService action shows a modal warning box with a single OK button and
 * returns once it is dismissed, while Setup does nothing.
 */
using System.Windows.Forms;
using PelneLia.SampleApps.Generated.Modules;

namespace PelneLia.SampleApps.User.Modules
{
	/// <summary>
	/// The User module.
	/// </summary>
	public class SampleUserModuleUserModule : SampleUserModuleUserModuleBase
	{
#region Service function implementations

		/// <summary>
		/// SampleService service action.
		/// </summary>
		public override void SampleServiceService()
		{
      // Show blocks until the user presses OK; its result is ignored because OK is the only
      // choice.
      System.Windows.Forms.MessageBox.Show("The feature your are trying to use is not implemented yet.", "Not implemented", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

    }
    public override void Setup()
    {
    }
    #endregion
  }

}
