/*
 * Event data for file monitoring: the file path, the kind of event, and, depending on the
 * constructor used, a failure message or the lines added to the file. Each constructor fixes the
 * event kind, and any property it does not set stays null. Every property also has a public
 * setter, so a handler can still change the values.
 */
namespace VALSALOR.Tools.ProcessMonitoring
{
   public class FileMonitoringEventArgs : System.EventArgs
   {
      public FileMonitoringEventArgs(string filePath_p, FileMonitoringEventKind eventKind_p)
      {
         this.FilePath = filePath_p;
         this.EventKind = eventKind_p;
      }
      /// <summary>
      /// Failure constructor: the kind is always Failure, so callers pass only the path and the
      /// message.
      /// </summary>
      public FileMonitoringEventArgs(string filePath_p, string failureMessage_p)
      {
         this.FilePath = filePath_p;
         this.EventKind = FileMonitoringEventKind.Failure;
         this.FailureMessage = failureMessage_p;
      }
      /// <summary>
      /// New-content constructor: the kind is always NewContent, and the line sequence is stored as
      /// passed without being enumerated.
      /// </summary>
      public FileMonitoringEventArgs(string filePath_p, System.Collections.Generic.IEnumerable<string> addedLines_p)
      {
         this.FilePath = filePath_p;
         this.EventKind = FileMonitoringEventKind.NewContent;
         this.AddedLines = addedLines_p;
      }

      private FileMonitoringEventKind _EventKind;
      public FileMonitoringEventKind EventKind
      {
         get { return _EventKind; }
         set { _EventKind = value; }
      }

      private string _FilePath;
      public string FilePath
      {
         get { return this._FilePath; }
         set { this._FilePath = value; }
      }

      private string _FailureMessage;
      public string FailureMessage
      {
         get { return this._FailureMessage; }
         set { this._FailureMessage = value; }
      }

      private System.Collections.Generic.IEnumerable<string> _AddedLines;
      public System.Collections.Generic.IEnumerable<string> AddedLines
      {
         get { return _AddedLines; }
         set { this._AddedLines = value; }
      }
   }
}
