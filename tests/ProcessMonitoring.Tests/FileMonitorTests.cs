/*
 * Tests that FileMonitor tails a log file. Each test gets a fresh, randomly named temp folder,
 * which Dispose deletes with its contents. StartMonitor subscribes to FileMonitoringEvent before
 * StartMonitoring, so the first event is caught. Events are stored in a list shared with the
 * handler under lock, and WaitForNewLines polls it until enough appended lines have been reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using VALSALOR.Tools.ProcessMonitoring;
using Xunit;

namespace ProcessMonitoring.Tests
{
    public class FileMonitorTests : IDisposable
    {
        /// <summary>
        /// The name contains a space, so every path handed to FileMonitor does too.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "file monitor " + Path.GetRandomFileName());
        private readonly List<FileMonitoringEventArgs> events = new List<FileMonitoringEventArgs>();

        public FileMonitorTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private FileMonitor StartMonitor(string file)
        {
            var monitor = new FileMonitor(file);
            // The handler may run on another thread than the test, so every access to events goes
            // through lock (events).
            monitor.FileMonitoringEvent += (s, e) => { lock (events) events.Add(e); };
            monitor.StartMonitoring(false, 1);
            return monitor;
        }

        /// <summary>
        /// Polls up to 300 times at 100 ms, about 30 seconds, gathering the AddedLines of
        /// NewContent events in order. On time-out it returns whatever it has, so the caller's
        /// Assert.Equal shows the lines actually seen.
        /// </summary>
        private List<string> WaitForNewLines(int count)
        {
            for (int i = 0; i < 300; i++)
            {
                lock (events)
                {
                    var lines = events.Where(e => e.EventKind == FileMonitoringEventKind.NewContent).SelectMany(e => e.AddedLines).ToList();
                    if (lines.Count >= count)
                        return lines;
                }
                Thread.Sleep(100);
            }
            lock (events) return events.Where(e => e.EventKind == FileMonitoringEventKind.NewContent).SelectMany(e => e.AddedLines).ToList();
        }

        [Fact]
        public void ReportsOnlyTheLinesAppendedAfterTheStart()
        {
            string file = Path.Combine(folder, "app.log");
            File.WriteAllText(file, "old line\n");
            using (StartMonitor(file))
            {
                // "old line" was written before the start and must not be reported. The appended
                // lines mix "\r\n" and "\n" endings, and both must come back without line
                // terminators.
                File.AppendAllText(file, "new line 1\r\nnew line 2\n");

                Assert.Equal(new[] { "new line 1", "new line 2" }, WaitForNewLines(2));
                Assert.Equal(FileMonitoringEventKind.Monitored, events[0].EventKind);
            }
        }

        [Fact]
        public void WaitsForAMissingFileThenTailsItFromTheBeginning()
        {
            string file = Path.Combine(folder, "later.log");
            using (StartMonitor(file))
            {
                // Read right after StartMonitor with no waiting, so the Waiting event for the
                // missing file must already be raised while StartMonitoring runs.
                Assert.Equal(FileMonitoringEventKind.Waiting, events[0].EventKind);
                File.WriteAllText(file, "first line\n");

                // A file that appears later is read from its beginning, so its first line counts
                // as new content.
                Assert.Equal(new[] { "first line" }, WaitForNewLines(1));
            }
        }
    }
}
