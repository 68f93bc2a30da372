/*
 * Drives the load simulator. It keeps Worker instances keyed by number and starts, stops and
 * retunes them. It also holds a list of integers sized to reach a requested memory footprint.
 * Dispose stops every remaining worker.
 */
using System;
using System.Collections.Generic;

namespace VALSALOR.Tools.ProcessMonitoring.Simulator
{
   public class WorkerManager : IDisposable
   {
      private IDictionary<int, Worker> workerDictionary;
      private List<int> memoryFiller;

      public WorkerManager()
      {
         workerDictionary = new Dictionary<int, Worker>();
      }

      public void StartWorker(int workerNumber)
      {
         // Starting a number that already exists is ignored, so the running worker keeps its
         // thread and usage.
         if (!workerDictionary.ContainsKey(workerNumber))
         {
            Worker worker = new Worker(workerNumber);
            worker.StartWork();
            workerDictionary.Add(workerNumber, worker);
         }
      }

      public void StopWorker(int workerNumber)
      {
         if (workerDictionary.ContainsKey(workerNumber))
         {
            // Blocks until the worker's thread ends its current cycle, and only then removes the
            // entry.
            workerDictionary[workerNumber].StopWork();
            workerDictionary.Remove(workerNumber);
         }
      }

      public void SetWorkerUtilization(int workerNumber, double utilization)
      {
         if (workerDictionary.ContainsKey(workerNumber))
         {
            workerDictionary[workerNumber].ThreadCpuUsage = utilization;
         }
      }

      public void SetMemoryUsage(double megabytes)
      {
         // Each int takes 4 bytes, so 10 MB gives 10*1024*1024/4 = 2621440 items. A negative count
         // makes the List constructor throw.
         var itemCount = (int)Math.Round(Math.Round(megabytes * 1024 * 1024) / 4);
         // Replacing the list leaves the previous one unreferenced, and GC.Collect then reclaims
         // it so the footprint follows the new size.
         memoryFiller = new List<int>(itemCount);
         for (int i = 0; i <= itemCount - 1; i++)
         {
            memoryFiller.Add(i);
         }
         GC.Collect();
      }

      #region BasicInfos

      /// <summary>
      /// Gets a dictionary of worker process threads
      /// </summary>
      public IDictionary<int, System.Diagnostics.ProcessThread> GetWorkerProcessThreads()
      {
         Dictionary<int, System.Diagnostics.ProcessThread> processThreads = new Dictionary<int, System.Diagnostics.ProcessThread>();
         foreach (var kvp in workerDictionary)
         {
            // A value is null if that worker's thread has not yet looked up its ProcessThread.
            processThreads.Add(kvp.Key, kvp.Value.ProcessThread);
         }
         return processThreads;
      }
      #endregion

      #region IDisposable implementation

      public void Dispose()
      {
         // The null check turns a second Dispose into a no-op.
         if (workerDictionary != null)
         {
            foreach (var worker in workerDictionary.Values)
               worker.StopWork();
            workerDictionary.Clear();
            workerDictionary = null;
         }
      }
      #endregion

   }
}
