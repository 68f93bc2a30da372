/*
 * Shows a multi-select checked combo with a text box laid over it, copying the combo's checked
 * items into the text box whenever the selection changes or the list closes. The text box then
 * holds the value: SetProcesses writes it and GetProcesses reads it back. The resize handler keeps
 * the text box 20 pixels narrower than the combo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;


namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
  public partial class MultiProcessSelectComboEditor : UserControl
  {
    public MultiProcessSelectComboEditor()
    {
      InitializeComponent();

      AdditionalProcessesSelectDropbox.SelectionChanged += (s, e) =>
                                                           {
                                                             this.AdditionalProcessesSelect.Text = this.AdditionalProcessesSelectDropbox.Text;
                                                           };
      AdditionalProcessesSelectDropbox.AfterCloseUp += (s, e) =>
                                                       {
                                                         this.AdditionalProcessesSelect.Text = this.AdditionalProcessesSelectDropbox.Text;
                                                       };
    }

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      // Applies the width rule once when the control is created, since the Resize event alone may
      // not fire before the first display.
      this.MultiProcessSelectComboEditorResize( this,
                                                new EventArgs() );
    }

    private void MultiProcessSelectComboEditorResize( Object sender,
                                                      EventArgs e )
    {
      this.AdditionalProcessesSelect.Width = this.AdditionalProcessesSelectDropbox.Width -20;
    }



    public void SetProcesses( IEnumerable<string> processNames )
    {
      // A null list leaves the current text unchanged, while an empty list clears it.
      if ( processNames == null )
      {
        return;
      }

      StringBuilder sbProcesses = new StringBuilder();

      foreach ( string processName in processNames )
      {
        // Puts the separator only between names, so {"a","b"} becomes "a; b".
        if ( sbProcesses.Length != 0 )
          sbProcesses.Append( "; " );

        sbProcesses.Append( processName );
      }

      AdditionalProcessesSelect.Text = sbProcesses.ToString();
    }



    public IEnumerable<string> GetProcesses()
    {
      // Splits on ';' alone without trimming, so "a; b" comes back as "a" and " b", and an empty
      // text gives one empty string.
      return AdditionalProcessesSelect.Text.Split( ';' );
    }
  }
}
