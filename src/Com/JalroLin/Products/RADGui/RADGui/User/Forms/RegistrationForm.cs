/*
 * Shows a fixed dialog for typing a serial number into three boxes; Register passes their texts to
 * RegistrationManager.TryRegister and closes, while Try closes without registering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Com.JalroLin.Products.RADGui.RADGui.User.Security;

namespace Com.JalroLin.Products.RADGui.RADGui.User.Forms
{
	public class RegistrationForm : Form
	{
		private TextBox fldSk3;
		private TextBox fldSk1;
		private Button btnRegister;
		private GroupBox groupBox;
		private TextBox fldSk2;
		private Button btnTry;
		
		public RegistrationForm()
		{
			InitializeComponent();
		}
		
		/*
			 * Required by the Forms Designer
			 */
		private void InitializeComponent()
		{
			btnTry = new System.Windows.Forms.Button();
			fldSk2 = new System.Windows.Forms.TextBox();
			groupBox = new System.Windows.Forms.GroupBox();
			btnRegister = new System.Windows.Forms.Button();
			fldSk1 = new System.Windows.Forms.TextBox();
			fldSk3 = new System.Windows.Forms.TextBox();
			groupBox.SuspendLayout();
			SuspendLayout();
			// 
			// btnTry
			// 
			btnTry.Cursor = System.Windows.Forms.Cursors.Hand;
			btnTry.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btnTry.Location = new System.Drawing.Point(128, 88);
			btnTry.Name = "btnTry";
			btnTry.TabIndex = 2;
			btnTry.Text = "&Try";
			btnTry.Click += new System.EventHandler(BtnTryClick);
			// 
			// fldSk2
			// 
			fldSk2.Location = new System.Drawing.Point(104, 32);
			fldSk2.Name = "fldSk2";
			fldSk2.Size = new System.Drawing.Size(80, 20);
			fldSk2.TabIndex = 1;
			fldSk2.Text = "";
			// 
			// groupBox
			// 
			groupBox.Controls.Add(fldSk1);
			groupBox.Controls.Add(fldSk2);
			groupBox.Controls.Add(fldSk3);
			groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			groupBox.Location = new System.Drawing.Point(8, 8);
			groupBox.Name = "groupBox";
			groupBox.Size = new System.Drawing.Size(280, 72);
			groupBox.TabIndex = 0;
			groupBox.TabStop = false;
			groupBox.Text = "Serial number";
			// 
			// btnRegister
			// 
			btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
			btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.System;
			btnRegister.Location = new System.Drawing.Point(208, 88);
			btnRegister.Name = "btnRegister";
			btnRegister.TabIndex = 1;
			btnRegister.Text = "&Register";
			btnRegister.Click += new System.EventHandler(BtnRegisterClick);
			// 
			// fldSk1
			// 
			fldSk1.Location = new System.Drawing.Point(16, 32);
			fldSk1.Name = "fldSk1";
			fldSk1.Size = new System.Drawing.Size(80, 20);
			fldSk1.TabIndex = 1;
			fldSk1.Text = "";
			// 
			// fldSk3
			// 
			fldSk3.Location = new System.Drawing.Point(192, 32);
			fldSk3.Name = "fldSk3";
			fldSk3.Size = new System.Drawing.Size(80, 20);
			fldSk3.TabIndex = 1;
			fldSk3.Text = "";
			// 
			// RegistrationForm
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(296, 126);
			Controls.Add(btnTry);
			Controls.Add(btnRegister);
			Controls.Add(groupBox);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			TopLevel = true;
			ShowInTaskbar = false;
			Name = "RegistrationForm";
			Text = "Register software";
			groupBox.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void BtnRegisterClick(object sender, EventArgs e)
		{
			// The boxes are passed left to right (x 16, 104, 192).
			RegistrationManager.TryRegister(fldSk1.Text, fldSk2.Text, fldSk3.Text);
			
			Close();
		}
		
		private void BtnTryClick(object sender, EventArgs e)
		{
			// Cancel, go on!
			Close();
		}
	}
}
