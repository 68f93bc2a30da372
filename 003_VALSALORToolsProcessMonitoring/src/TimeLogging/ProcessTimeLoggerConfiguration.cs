/*
 * Holds the file that the time logger writes its log to.
 */
using System.IO;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public class ProcessTimeLoggerConfiguration
	{
		public FileInfo LogFile { get; set; }
	}
}
