/*
 * Event handler class for the sample entity editor form: the constructor hands the form to the
 * EntityEditorFormEventHandlers base, and every override of the data, focus, layout, validation,
 * help and menu handlers has an empty body that does not call the base implementation.
 */
using System;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms;
using Com.JalroLin.Products.RADGui.RADGuiLib.Gui.Forms.Events;


namespace PelneLia.SampleApps.User.Gui.Forms.Events
{
  public class SampleEditorFormEntityEditorFormEventHandlers : EntityEditorFormEventHandlers
  {
    /// <summary>
    /// The editor form goes straight to the base constructor; this class keeps no state of its own.
    /// </summary>
    public SampleEditorFormEntityEditorFormEventHandlers(PelneLia.SampleApps.Generated.Gui.Forms.SampleEditorFormEntityEditorForm editorForm)
      : base(editorForm)
    {
    }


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
    /// e.Cancel is left as it arrives, so this handler never stops the form from closing.
    /// </summary>
    public override void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }


    public override void OnClosed(object sender, EventArgs e)
    {
    }


    public override void OnResize(object sender, EventArgs e)
    {
    }


    public override void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
    }


    public override void OnValidated(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// e.Cancel is not set here, so this handler never blocks validation from completing.
    /// </summary>
    public override void OnValidating(object sender, System.ComponentModel.CancelEventArgs e)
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
