/*
 * Supplies the event hooks for the read-only issue form. The constructor sets the form's ReadOnly
 * flag, and every override below is an empty body without a base call. The editable issue form has
 * its own handlers, where ReadOnly is not touched.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;
using Com.JalroLin.Products.IssueTracker.Generated.Gui.Forms;

namespace Com.JalroLin.Products.IssueTracker.User.Gui.Forms.Events
{
  /// <summary>
  /// Hooks of the read-only issue editor form: it makes the form read-only; the other hooks are empty.
  /// </summary>
  public class IssueDetailsROEntityEditorFormEventHandlers : EntityEditorFormEventHandlers
  {
    /// <summary>
    /// The base constructor runs first, so EntityEditorFormEventHandlers sees the form while
    /// ReadOnly still holds its earlier value.
    /// </summary>
    public IssueDetailsROEntityEditorFormEventHandlers(IssueDetailsROEntityEditorForm editorForm)
      : base(editorForm)
    {
      // Set before the form builds its fields, so every field is created read-only.
      editorForm.ReadOnly = true;
    }

    /// <summary>
    /// Neither this hook nor OnSaveData uses the EntityEditorFormEventArgs it receives; nothing in
    /// this class sets ReadOnly back to false.
    /// </summary>
    public override void OnLoadData(object sender, EntityEditorFormEventArgs e)
    {
    }

    public override void OnSaveData(object sender, EntityEditorFormEventArgs e)
    {
    }

    public override void OnActivated(object sender, EventArgs e)
    {
    }

    public override void OnLoad(object sender, EventArgs e)
    {
    }

    public override void OnLeave(object sender, EventArgs e)
    {
    }

    public override void OnEnter(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Cancel on the CancelEventArgs is where closing could be vetoed; the empty body does not set
    /// it.
    /// </summary>
    public override void OnClosing(object sender, CancelEventArgs e)
    {
    }

    public override void OnClosed(object sender, EventArgs e)
    {
    }

    public override void OnResize(object sender, EventArgs e)
    {
    }

    public override void OnHelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }

    public override void OnValidated(object sender, EventArgs e)
    {
    }

    public override void OnValidating(object sender, CancelEventArgs e)
    {
    }

    public override void OnMenuComplete(object sender, EventArgs e)
    {
    }

    public override void OnMenuStart(object sender, EventArgs e)
    {
    }
  }
}
