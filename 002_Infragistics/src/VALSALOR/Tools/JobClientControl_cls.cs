/*
 * Holds settings for a job client: a maximum execution count, a redo interval, a reboot flag and a
 * test-mode flag, which the constructor fills with defaults.
 */
namespace VALSALOR.Tools
{
	public class JobClientControl_cls
	{

		private int _JobExecuteMax;
		private int _RedoIntervall;
		private bool _RebootDo;
		private bool _TestModeAktive;

		public JobClientControl_cls()
		{
			ResetToDefaultValue();
		}

		/// <summary>
		/// The defaults are one execution, an interval of 0 and both flags off; calling this again
		/// restores them.
		/// </summary>
		public void ResetToDefaultValue()
		{
			JobExecuteMax = 1;
			RebootDo = false;
			TestModeAktive = false;
			RedoIntervall = 0;
		}

		public int JobExecuteMax
		{
			get
			{
				return _JobExecuteMax;
			}
			set
			{
				_JobExecuteMax = value;
			}
		}

		public int RedoIntervall
		{
			get
			{
				return _RedoIntervall;
			}
			set
			{
				_RedoIntervall = value;
			}
		}

		public bool RebootDo
		{
			get
			{
				return _RebootDo;
			}
			set
			{
				_RebootDo = value;
			}
		}

		public bool TestModeAktive
		{
			get
			{
				return _TestModeAktive;
			}
			set
			{
				_TestModeAktive = value;
			}
		}

	}
}
