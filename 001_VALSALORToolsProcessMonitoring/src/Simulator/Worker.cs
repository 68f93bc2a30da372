/*
 * Simulates CPU load on one dedicated thread that repeats 100 ms cycles. In each cycle it spins
 * for ThreadCpuUsage milliseconds and sleeps for the rest, so the value reads as a percentage of
 * one core. StartWork creates the thread, which runs DoWork until StopWork sets a flag and joins
 * it. The thread records its own ProcessThread for callers to observe. ThreadCpuUsage can be
 * changed while the thread runs and takes effect at the next cycle.
 */
using System.Diagnostics;
using System.Linq;

namespace VALSALOR.Tools.ProcessMonitoring.Simulator
{
   public class Worker
   {
      private static readonly NLog.Logger log = NLog.LogManager.GetCurrentClassLogger();

      private double ThreadCpuUsage_lp;
      public double ThreadCpuUsage
      {
         get
         {
            return ThreadCpuUsage_lp;
         }
         set
         {
            // Clamps the value to 0..100 because it becomes the busy part of a 100 ms cycle; 150
            // is stored as 100 and -5 as 0.
            if (value < 0)
            {
               ThreadCpuUsage_lp = 0;
            }
            else if (value > 100)
            {
               ThreadCpuUsage_lp = 100;
            }
            else
            {
               ThreadCpuUsage_lp = value;
            }
         }
      }

      private int threadNumber;
      private System.Threading.Thread workerThread;
      private bool StopThreadRequested;
      private ProcessThread ProcessThread_lp;

      public Worker(int threadNumber)
      {
         workerThread = null;
         StopThreadRequested = false;
         this.threadNumber = threadNumber;
         ThreadCpuUsage = 0;
      }

      public void StartWork()
      {
         // A call while a thread already exists does nothing.
         if (workerThread == null)
         {
            workerThread = new System.Threading.Thread(DoWork);
            workerThread.Name = "WorkerThread" + threadNumber.ToString();

            log.Trace("starting worker thread #{0}", threadNumber);
            workerThread.Start();
         }
      }

      public void StopWork()
      {
         if (workerThread != null)
         {
            // The flag is checked only after a full cycle, so Join can block for up to about 100
            // ms.
            StopThreadRequested = true;
            workerThread.Join();
            log.Trace("worker thread #{0} stopped", threadNumber);
            workerThread = null;
         }
      }

      private void DoWork()
      {
         // The lookup runs inside the new thread, so ProcessThread stays null until this line has
         // run.
         ProcessThread_lp = GetCurrentProcessThread();
         log.Trace("worker thread #{0} with ProcesID {1} started.", threadNumber, ProcessThread_lp?.Id);
         do
         {
            // At 30, the thread spins for 30 ms and then sleeps for 70 ms.
            var millisecondsToWork = System.TimeSpan.FromMilliseconds(ThreadCpuUsage);
            var millisecondsToRest = System.TimeSpan.FromMilliseconds(100 - ThreadCpuUsage);
            System.DateTime now = System.DateTime.Now;

            System.DateTime workingUntil = now.Add(millisecondsToWork);
            var spinValue = 0d;
            do
            {
               // The arithmetic only keeps the thread busy until workingUntil is reached.
               spinValue += millisecondsToWork.TotalMilliseconds;
               spinValue /= 3;
            } while (System.DateTime.Compare(System.DateTime.Now, workingUntil) < 0);
            System.Threading.Thread.Sleep(millisecondsToRest);
         } while (!StopThreadRequested);
         log.Trace("worker thread #{0} with ProcesID {1} ended.", threadNumber, ProcessThread_lp?.Id);
      }

      public ProcessThread ProcessThread
      {
         get { return ProcessThread_lp; }
      }

      private static System.Diagnostics.ProcessThread GetCurrentProcessThread()
      {
         // Matches the operating-system thread id against the process thread list and returns null
         // if no entry matches.
         int currentThreadId = System.AppDomain.GetCurrentThreadId();
         foreach (System.Diagnostics.ProcessThread thread in System.Diagnostics.Process.GetCurrentProcess().Threads)
         {
            if (thread.Id == currentThreadId)
            {
               return thread;
            }
         }
         return null;
      }
   }
}
