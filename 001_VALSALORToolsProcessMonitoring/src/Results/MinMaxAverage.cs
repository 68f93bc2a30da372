/*
 * Summarises a sequence of doubles in a single pass into its minimum, maximum and arithmetic mean.
 */
using System.Collections.Generic;
using System.Linq;

namespace VALSALOR.Tools.ProcessMonitoring.Results
{
   [System.Serializable]
   public struct MinMaxAverage
   {
      public double Min;
      public double Max;
      public double Average;

      /// <summary>
      /// Generates a MiMaxAverage from the given enumerable
      /// </summary>
      public static MinMaxAverage FromValues(IEnumerable<double> values)
      {
         var result = new MinMaxAverage();
         // On an empty sequence the loop never runs, so Min stays double.MaxValue, Max stays
         // double.MinValue and Average stays 0.
         result.Min = double.MaxValue;
         result.Max = double.MinValue;
         result.Average = 0;

         int Count = 0;
         foreach (var value in values)
         {
            Count++;
            if (value < result.Min)
               result.Min = value;
            if (value > result.Max)
               result.Max = value;
            // Running mean with no separate sum: for 2, 4, 9 the average goes 2, then 2+(4-2)/2=3,
            // then 3+(9-3)/3=5.
            result.Average += (value - result.Average) / Count;
         }
         return result;
      }
   };
};
