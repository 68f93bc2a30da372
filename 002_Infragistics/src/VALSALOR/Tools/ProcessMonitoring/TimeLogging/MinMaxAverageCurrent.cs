/*
 * Tracks the latest, smallest, largest and mean of a stream of long samples, and raises
 * PropertyChanged for each value that moves so bound views can refresh. AddValue updates Current,
 * Min and Max as needed and adds to a running sum and count. Average is computed from these on
 * read, and Reset returns everything to the empty state.
 */
using System.ComponentModel;

namespace VALSALOR.Tools.ProcessMonitoring.TimeLogging
{
    public class MinMaxAverageCurrent : INotifyPropertyChanged
    {
        public MinMaxAverageCurrent()
        {
            Reset();
        }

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

            // A null Min or Max is always replaced, so the first added value becomes both.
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

            sum += value;
            count++;

            // Average has no backing field or setter, so this notification is the only signal
            // listeners get that it changed.
            OnPropertyChanged("Average");
        }

        public long? Current { get; private set; }
        public long? Min { get; private set; }
        public long? Max { get; private set; }
        public float? Average
        {
            get
            {
                // With no samples (after construction or Reset) this returns null instead of
                // dividing by zero.
                if (count < 1)
                    return null;
                // Sum is cast to float before dividing so the fraction survives: samples 3 and 4
                // give 3.5, not 3.
                return (float)sum / count;
            }
        }

        private long sum;
        private long count;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
