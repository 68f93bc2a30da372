/*
 * Lists the threads of the given processes in a details view, with one group per process, and
 * refreshes it every 250 ms. Three maps link each process to its group, each group back to its
 * process, and each thread id to its row. On each refresh the processes are re-read, rows for
 * threads that have ended are dropped, rows for new threads are added, and status and wait-reason
 * cells are rewritten only when their text changes.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Timers;

using System.Windows.Forms;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging.UI.GUI
{
  public partial class ProcessInfo : Form
  {
    private readonly Dictionary<Process, ListViewGroup> processGroups = new Dictionary<Process, ListViewGroup>();
    private readonly Dictionary<ListViewGroup, Process> groupProcesses = new Dictionary<ListViewGroup, Process>();
    private readonly Dictionary<int, ListViewItem> threadItems = new Dictionary<int, ListViewItem>();

    private readonly System.Timers.Timer refreshTimer;



    public ProcessInfo( IEnumerable<Process> processes )
    {
      InitializeComponent();

      // Removes the designer's sample groups and items, whose groups are not in groupProcesses and
      // would make the lookup in UpdateThreadInfo throw.
      this.ProcessInfoListView.Items.Clear();
      this.ProcessInfoListView.Groups.Clear();

      CreateProcessGroups( processes );

      refreshTimer = new System.Timers.Timer();
      refreshTimer.AutoReset = true;
      refreshTimer.Interval = 250;
      // Makes Elapsed run on the form's UI thread, so the handler can touch the list view
      // directly.
      refreshTimer.SynchronizingObject = this;
      refreshTimer.Elapsed += ( s,
                                e ) => { UpdateThreadInfo( processes ); };
      refreshTimer.Start();
      // Fills the list right away instead of waiting 250 ms for the first tick.
      UpdateThreadInfo( processes );
    }



    protected override void OnClosed( System.EventArgs e )
    {
      // Disposing the timer stops further ticks from touching the form after it closes.
      refreshTimer.Dispose();

      threadItems.Clear();
      groupProcesses.Clear();
      processGroups.Clear();
    }



    private void CreateProcessGroups( IEnumerable<Process> processes )
    {
      foreach ( Process process in processes )
      {
        // Gives a header such as "Process: notepad / PID: 1234".
        System.Windows.Forms.ListViewGroup processGroup = new System.Windows.Forms.ListViewGroup( string.Format( "Process: {0} / PID: {1}",
                                                                                          process.ProcessName,
                                                                                          process.Id ) );
        // Passing the same Process object twice makes Add throw.
        processGroups.Add( process,
                   processGroup );
        groupProcesses.Add( processGroup,
                            process );
        this.ProcessInfoListView.Groups.Add( processGroup );
      }
    }



    private void UpdateThreadInfo( IEnumerable<Process> processes )
    {
      foreach ( Process process in processes )
      {
        // Refresh discards cached data, so Threads and their states are read fresh on this tick.
        process.Refresh();
      }

      foreach ( ListViewItem item in this.ProcessInfoListView.Items )
      {
        ListViewGroup group = item.Group;
        Process process = groupProcesses[group];

        bool threadActive = false;
        foreach ( ProcessThread thread in process.Threads )
        {
          // Items without a Tag are treated as thread id 0.
          if ( thread.Id == (int)( item.Tag ?? 0 ) )
          {
            threadActive = true;
            break;
          }
        }

        if ( !threadActive )
        {
          threadItems.Remove( (int)( item.Tag ?? 0 ) );
          item.Remove();
        }
      }

      foreach ( Process process in processes )
      {
        ListViewGroup group = processGroups[process];
        foreach ( ProcessThread thread in process.Threads )
        {
          ListViewItem item;
          if ( !threadItems.TryGetValue( thread.Id,
                                         out item ) )
          {
            // The Tag stores the thread id for the removal check on later ticks; the two "n/a"
            // cells are placeholders for status and wait reason.
            item = new ListViewItem( ( thread.Id ).ToString(),
                                     group )
                   {
                     Tag = thread.Id
                   };
            item.SubItems.Add( "n/a" );
            item.SubItems.Add( "n/a" );
            threadItems.Add( thread.Id,
                             item );
            this.ProcessInfoListView.Items.Add( item );
          }

          string status = thread.ThreadState.ToString();
          if ( item.SubItems[1].Text != status )
          {
            item.SubItems[1].Text = status;
          }

          // WaitReason is only read for threads in the Wait state, since reading it in any other
          // state throws.
          string waitReason = ( thread.ThreadState == ThreadState.Wait ) ? thread.WaitReason.ToString() : "n/a";
          if ( item.SubItems[2].Text != waitReason )
          {
            item.SubItems[2].Text = waitReason;
          }
        }
      }
    }
  }
}
