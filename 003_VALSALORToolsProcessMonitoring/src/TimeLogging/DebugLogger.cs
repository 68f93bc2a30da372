/*
 * Logger that keeps its own source name and a fixed set of enabled levels. Each logging method
 * checks its level flag before doing anything else.
 */
using NLog;
using NLog.Config;
using NLog.Targets;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public class DebugLogger : IDebugLogger
	{
        private readonly string sourceName;
        private readonly DebugLevels debugLevels;

		public DebugLogger(string sourceName)
		{
            this.sourceName = sourceName;
            // Both levels are switched on here, so neither level check in Info or Debug returns
            // early.
            this.debugLevels = DebugLevels.Info | DebugLevels.Debug;
        }

        public void Info(string message, params object[] args)
        {
            if ((debugLevels & DebugLevels.Info) != DebugLevels.Info)
            {
                return;
            }
        }

        public void Debug(string message, params object[] args)
        {
            if ((debugLevels & DebugLevels.Debug) != DebugLevels.Debug)
            {
                return;
            }
        }
    }
}
