/*
 * Combines several process specifications into one that matches only when every member matches.
 * Members are checked in insertion order, and the check stops at the first failure. ToString joins
 * the members' texts with '/'.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace VALSALOR.Tools.ProcessMonitoring.ProcessLocation
{
	public class ProcessSpecificationGroup : IProcessSpecification
	{
		private List<IProcessSpecification> processSpeficications = null;

		//--------------constructors---------------
		public ProcessSpecificationGroup()
		{
			this.processSpeficications = new List<IProcessSpecification>();
		}

		/// <summary>
		/// Each longer constructor chains to the shorter one, so members are added in argument
		/// order.
		/// </summary>
		public ProcessSpecificationGroup(IProcessSpecification processSpecification) : this()
		{
			this.Add(processSpecification);
		}

		public ProcessSpecificationGroup(IProcessSpecification processSpecification, IProcessSpecification processSpecification2) : this(processSpecification)
		{
			this.Add(processSpecification2);
		}

		public ProcessSpecificationGroup(IProcessSpecification processSpecification, IProcessSpecification processSpecification2, IProcessSpecification processSpecification3) : this(processSpecification, processSpecification2)
		{
			this.Add(processSpecification3);
		}

		//--------------puiblic methods---------------
		public void Add(IProcessSpecification processSpecification)
		{
			this.processSpeficications.Add(processSpecification);
		}

		//--------------IProcessSpecification---------------
		public bool Matches(Process process)
		{

			// A group with no members falls through to the count test and returns false. So a
			// setting with neither id nor name matches no process, and the locator reports nothing
			// found.
			foreach (IProcessSpecification ps in processSpeficications)
			{
				if (ps.Matches(process) == false)
				{
					return false;
				}
			}

			//no test failed....

			return (processSpeficications.Count > 0);
		}

		//--------------overrides---------------
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			foreach (IProcessSpecification ps in processSpeficications)
			{
				// The separator goes before every member but the first, so members A and B give
				// "A/B" and an empty group gives an empty string.
				if (sb.Length > 0)
				{
					sb.Append("/");
				}
				sb.Append(ps.ToString());
			}

			return sb.ToString();
		}

	}
}
