/*
 * Tracks running statistics for a stream of long samples: the latest value, the minimum, the
 * maximum and the average. Values arrive through AddValue and Reset clears them. Each change
 * raises PropertyChanged with the affected property name, so a bound view can refresh.
 */
using System.ComponentModel;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
	public class MinMaxAverageCurrent : INotifyPropertyChanged
	{
		private long sum;
		private long count;

		public MinMaxAverageCurrent()
		{
			Reset();
		}

		/// <summary>
		/// Clears every statistic back to null and notifies all four properties, including Average,
		/// which becomes null again because count is zero.
		/// </summary>
		public void Reset()
		{
			Current = null;
			Min = null;
			Max = null;

			sum = 0;
			count = 0;

			OnPropertyChanged("Current");
			OnPropertyChanged("Min");
			OnPropertyChanged("Max");
			OnPropertyChanged("Average");
		}

		public void AddValue(long value)
		{
			Current = value;
			OnPropertyChanged("Current");

			// A null Min or Max is always replaced, so the first sample sets both.
			if (!Min.HasValue || value < Min.Value)
			{
				Min = value;
				OnPropertyChanged("Min");
			}

			if (!Max.HasValue || value > Max.Value)
			{
				Max = value;
				OnPropertyChanged("Max");
			}

			// The sum and count feed Average. For example, samples 10, 5 and 15 give a sum of 30,
			// a count of 3 and an average of 10.
			sum += value;
			count++;
			OnPropertyChanged("Average");
		}

		public long? Current { get; private set; }
		public long? Min { get; private set; }
		public long? Max { get; private set; }
		
		public float? Average
		{
			get 
			{
				// With no samples, Average returns null rather than dividing by zero.
				if (count < 1)
				{
					return null;
				}

				return (float)sum / (float)count; 
			}
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion
	}
}
