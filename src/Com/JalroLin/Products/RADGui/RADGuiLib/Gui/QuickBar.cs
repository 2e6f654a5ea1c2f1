/*
 * A fixed, always-on-top tool window shows a tree of section names, fully expanded when created;
 * selecting a node copies its text into the label that fills the panel beneath.
 */
namespace Com.JalroLin.Products.RADGui.RADGuiLib.Gui
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	internal class QuickBar : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter	splitter;
		private System.Windows.Forms.Label		label;
		private System.Windows.Forms.Panel		panel;
		private System.Windows.Forms.ImageList	imageList;
		private System.Windows.Forms.TreeView	treeView;

		public QuickBar()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because the nodes exist only after it runs.
			treeView.ExpandAll ();
		}

		private void treeViewAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// This replaces the "label" placeholder text.
			label.Text = e.Node.Text;
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panel = new System.Windows.Forms.Panel();
			this.label = new System.Windows.Forms.Label();
			this.splitter = new System.Windows.Forms.Splitter();
			this.SuspendLayout();
			this.panel.SuspendLayout();
			//
			// treeView
			//
			this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Top;
			this.treeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.treeView.ImageIndex = -1;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
               new System.Windows.Forms.TreeNode("Entities", new System.Windows.Forms.TreeNode[] {
                   new System.Windows.Forms.TreeNode("Database"),
                   new System.Windows.Forms.TreeNode("Static Entities")}),
               new System.Windows.Forms.TreeNode("Forms Manager", new System.Windows.Forms.TreeNode[] {
                   new System.Windows.Forms.TreeNode("Database"),
                   new System.Windows.Forms.TreeNode("Static Entities")}),
               new System.Windows.Forms.TreeNode("Menus", new System.Windows.Forms.TreeNode[] {
                   new System.Windows.Forms.TreeNode("Navigation Bar"),
                   new System.Windows.Forms.TreeNode("Top Menu")}),
               new System.Windows.Forms.TreeNode("User Modules")});
			this.treeView.SelectedImageIndex = -1;
			this.treeView.Size = new System.Drawing.Size(226, 280);
			this.treeView.TabIndex = 0;
			this.treeView.DoubleClick += new System.EventHandler(this.treeViewDoubleClick);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAfterSelect);
			//
			// imageList
			//
			this.imageList.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			//
			// panel
			//
			this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel.Controls.AddRange(new System.Windows.Forms.Control[] {
               this.label});
			this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel.Location = new System.Drawing.Point(0, 280);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(226, 120);
			this.panel.TabIndex = 1;
			//
			// label
			//
			this.label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label.Location = new System.Drawing.Point(0, 0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(224, 118);
			this.label.TabIndex = 0;
			this.label.Text = "label";
			//
			// splitter
			//
			this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.Location = new System.Drawing.Point(0, 400);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(226, 4);
			this.splitter.TabIndex = 2;
			this.splitter.TabStop = false;
			//
			// QuickBar
			//
			this.ClientSize = new System.Drawing.Size(226, 407);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
															this.panel,
															this.splitter,
															this.treeView});
			this.Dock = System.Windows.Forms.DockStyle.Left;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Text = "This is my form";
			this.TopMost = true;
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void treeViewDoubleClick(object sender, System.EventArgs e)
		{
		}
	}
}
