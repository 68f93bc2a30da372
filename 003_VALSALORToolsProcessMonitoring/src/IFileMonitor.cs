using System;

namespace VALSALOR.Tools.ProcessMonitoring
{
    /// <summary>
    /// Tails one file and reports status changes, errors and new lines through FileMonitoringEvent.
    /// </summary>
    public interface IFileMonitor : IDisposable
    {
        delegate void FileMonitoringEventEventHandler(object sender, FileMonitoringEventArgs e);

        event FileMonitoringEventEventHandler FileMonitoringEvent;

        void StartMonitoring(bool tailFromBeginning = false, int tailForceSeconds = 5);

        void StopMonitoring();
    }
}
