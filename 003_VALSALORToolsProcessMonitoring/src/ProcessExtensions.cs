/*
 * Static helpers for Windows processes. The parent of a process is read through
 * NtQueryInformationProcess, children are found by scanning every running process for that parent,
 * and GetProcessTree recurses over the children to list a whole tree, which KillProcessTree kills
 * from the children down to the root. Processes whose parent lookup throws are recorded by name
 * and id in invalidProcessHandles and skipped on later lookups; ProcessNameAndId gives that record
 * value equality.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace VALSALOR.Tools.ProcessMonitoring
{
    public class ProcessExtensions
    {
        /// <summary>
        /// The sequential field layout must match the native structure filled for information class
        /// 0, which NtQueryInformationProcess writes by reference; only
        /// InheritedFromUniqueProcessId is read.
        /// </summary>
        private struct PROCESS_BASIC_INFORMATION
        {
            public IntPtr ExitStatus;
            public IntPtr PebBaseAddress;
            public IntPtr AffinityMask;
            public IntPtr BasePriority;
            public IntPtr UniqueProcessId;
            public IntPtr InheritedFromUniqueProcessId;
        }

        [DllImport("ntdll.dll", EntryPoint = "NtQueryInformationProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int NtQueryInformationProcess(
            IntPtr processHandle,
            int processInformationClass,
            ref PROCESS_BASIC_INFORMATION processInformation,
            int processInformationLength,
            int returnLength);

        /// <summary>
        /// Shared by all callers; entries are added when a lookup throws, and nothing in this class
        /// removes them.
        /// </summary>
        private static readonly List<ProcessNameAndId> invalidProcessHandles = new List<ProcessNameAndId>();

        /// <summary>
        /// A null process gives the default struct, with Id 0 and a null Name.
        /// </summary>
        public static ProcessNameAndId GetProcessNameAndId(Process process)
        {
            if (process != null)
            {
                return new ProcessNameAndId { Id = process.Id, Name = process.ProcessName };
            }

            return new ProcessNameAndId();
        }

        public static IList<ProcessNameAndId> GetProcessNamesAndIds(IEnumerable<Process> processes)
        {
            var result = new List<ProcessNameAndId>();
            foreach (var process in processes)
            {
                result.Add(GetProcessNameAndId(process));
            }

            return result;
        }

        /// <summary>
        /// Returns null for a process already recorded as failed. Any exception, such as denied
        /// access to the handle or a parent that is no longer running, records the process and
        /// returns null.
        /// </summary>
        public static Process GetParentProcess(Process process)
        {
            Process result = null;

            try
            {
                if (!invalidProcessHandles.Contains(GetProcessNameAndId(process)))
                {
                    var pbi = new PROCESS_BASIC_INFORMATION();
                    int returnLength = 0;

                    NtQueryInformationProcess(process.Handle, 0, ref pbi, Marshal.SizeOf(typeof(PROCESS_BASIC_INFORMATION)), returnLength);
                    result = Process.GetProcessById((int)pbi.InheritedFromUniqueProcessId);
                }
            }
            catch (Exception ex)
            {
                invalidProcessHandles.Add(GetProcessNameAndId(process));
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Calls GetParentProcess for every running process, so each call costs one native query
        /// for each process not already recorded as failed.
        /// </summary>
        public static IList<Process> GetChildProcesses(Process parentProcess)
        {
            var result = new List<Process>();
            var processes = Process.GetProcesses();

            foreach (var process in processes)
            {
                var parent = GetParentProcess(process);
                if (parent != null && parent.Id == parentProcess.Id)
                {
                    result.Add(process);
                }
            }

            return result;
        }

        /// <summary>
        /// Depth-first: the root comes first, followed by each child's own subtree. Example: a root
        /// R with children A and B, where A has a child C, gives R, A, C, B after four full process
        /// scans.
        /// </summary>
        public static IList<Process> GetProcessTree(Process rootProcess)
        {
            var result = new List<Process>();
            result.Add(rootProcess);

            foreach (var process in GetChildProcesses(rootProcess))
            {
                result.AddRange(GetProcessTree(process));
            }

            return result;
        }

        public static void KillAndDisposeProcess(Process process)
        {
            if (process != null && !process.HasExited)
            {
                process.Kill();
            }
        }

        public struct ProcessNameAndId
        {
            public int Id;
            public string Name;

            public string DisplayText
            {
                get
                {
                    // Name first, id in parentheses: Id 42 and Name notepad give notepad (42).
                    return string.Format("{1} ({0})", this.Id, this.Name);
                }
            }

            public override string ToString()
            {
                return this.DisplayText;
            }

            public static ProcessNameAndId Empty
            {
                get
                {
                    return new ProcessNameAndId { Id = 0, Name = "" };
                }
            }

            /// <summary>
            /// Equal only when both Id and Name match; Name is compared with object.Equals, so two
            /// null names count as equal.
            /// </summary>
            public bool Equals(ProcessNameAndId other)
            {
                if (other.Id != this.Id || !object.Equals(other.Name, this.Name))
                {
                    return false;
                }

                return true;
            }

            public override bool Equals(object obj)
            {
                if (object.ReferenceEquals(null, obj))
                {
                    return false;
                }

                // Requires the exact runtime type, so a boxed ProcessNameAndId compares by value
                // and anything else is unequal.
                if (!object.Equals(obj.GetType(), typeof(ProcessNameAndId)))
                {
                    return false;
                }

                return this.Equals((ProcessNameAndId)obj);
            }

            // overriding Hashcode to make struct ProcessNameAndId ready for comparison by .Contains
            public override int GetHashCode()
            {
                // Mixes Id with the name's hash by multiplying by 397 before the XOR; with a null
                // Name, the hash is just Id.
                var hashcode = Id;
                if (Name != null)
                {
                    hashcode = (hashcode * 397) ^ Name.GetHashCode();
                }

                return hashcode;
            }

            public static bool operator ==(ProcessNameAndId left, ProcessNameAndId right)
            {
                return left.Equals(right);
            }

            public static bool operator !=(ProcessNameAndId left, ProcessNameAndId right)
            {
                return !left.Equals(right);
            }
        }

        /// <summary>
        /// Every other member of the tree is killed, in tree order, before the root. The root is
        /// excluded by reference, since GetProcessTree puts the same object first.
        /// </summary>
        public static void KillProcessTree(Process rootProcess)
        {
            if (rootProcess != null)
            {
                var processes = GetProcessTree(rootProcess);
                foreach (var process in processes)
                {
                    if (process != rootProcess)
                    {
                        KillAndDisposeProcess(process);
                    }
                }

                KillAndDisposeProcess(rootProcess);
            }
        }
    }
}
