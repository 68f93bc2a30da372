using System;
using System.Collections;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Array filtering utilties.
	/// </summary>
	internal class ArrayUtil
	{
		/// <summary> 
		/// Returns an array with all occurrences of the elements in the given exclusion array
		/// removed (or null if the source array is null).
		/// </summary>
		public static Array Exclude(Array sourceArray, Array exclusions)
		{
			if (sourceArray == null)	
				return null;

			ArrayList filteredValuesList = new ArrayList();
			ArrayList exclusionsList;
			if (exclusions != null)
				exclusionsList = new ArrayList(exclusions);
			else
				exclusionsList = null;

			foreach (object value in sourceArray)
			{
				// A null exclusion array keeps every element. Contains uses Equals, so a boxed int
				// 1 does not remove a double 1.0.
				if (exclusionsList == null ||
					!exclusionsList.Contains(value))
				{	
					filteredValuesList.Add(value);
				}
			}

			// The result is always object[], whatever the element type of the source.
			return filteredValuesList.ToArray(typeof(object));
		}
	}
}
