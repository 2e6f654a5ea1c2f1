// Stand-in for RADGui's licence check. The key algorithm is not in these sources and no key is
// made for it here, so this stand-in always refuses: the program stays unregistered, with the
// unregistered limits of CodeGenerator in force.
using System.Windows.Forms;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Security
{
	public static class RegistrationManager
	{
		/// <summary>
		/// Always false: no serial number is ever accepted.
		/// </summary>
		public static bool IsRegistered
		{
			get { return false; }
		}

		/// <summary>
		/// Accepts no serial number; tells the user so and stores nothing.
		/// </summary>
		public static void TryRegister(string part1, string part2, string part3)
		{
			MessageBox.Show("The serial number is not valid.", "Registration failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
