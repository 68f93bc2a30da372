/*
 * Carries the outcome of an operation: status flags, codes and messages describing success or
 * failure, plus optional payload values such as a string, a number or data tables, and a stopwatch
 * for timing. Setting ErrMsg or Ex also raises ErrUp or ExUp. ResultIsEverythingOk combines the
 * status members, and ResultMsgEvaluate turns them into one summary line. Messages build up in
 * ResultMsg through the add methods, which also remember the latest message. The instance is
 * serializable except for the stopwatch and the data row, and the stopwatch is recreated after
 * deserialization.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using VALSALOR.ErrHandle;
using VALSALOR.Stopwatching;

namespace VALSALOR.Tools
{
	
	// schnittstelle -> Ergebnis als Returncode, bei err ergebnis wenn F dann ist Ergebnis in Returncode	vorhanden
	// ist übersichtlich auch bei strukturen
	[Serializable]
	public class JF_Return_cls
	{
		/// <summary>
		/// The stopwatch is not serialized, so after deserialization a new unnamed one is
		/// created in its place.
		/// </summary>
		[NonSerialized]
		private JF_Stopwatch_cls DurationStopWatch_lp = new JF_Stopwatch_cls("");
		private string _Name;
		private int _ResultCode;
		private bool _ResultHasWarning;
		private string _ResultCodeAsString;
		/// <summary>
		/// Both add methods set this on every call, even for blank text; ResultMsgClear leaves it
		/// and ResultMsgLastNotEmpty_lp unchanged.
		/// </summary>
		private string ResultMsgLast_lp = "";
		private string ResultMsgLastNotEmpty_lp = "";
		private string _ResultMsg;
		private bool ResultBol_lp;
		private Exception Ex_lp;
		private bool ExUp_lp;
		private string ExMsg_lp;
		private string ExitMsg_lp;
		private bool ErrUp_lp;
		private string ErrorMsg_lp;
		private string ReturnString_lp;
		private long ReturnLong_lp;
		private long ReturnProcessId_lp;
		private bool ReturnBol_lp;
		private DataTable ReturnDataTable_lp;
		[NonSerialized]
		private DataRow ReturnDataRow_lp;
		private DataSet ReturnDataSet_lp;
		private JF_ErrHandler_cls.Appl_ErrMsg_Enum ReturnErrMsg_enum_lp;

		public JF_Return_cls()
		{
			ResetToDefaultValues();
		}

		public JF_Return_cls(bool ReturnBolDefault)
		{
			ResetToDefaultValues();
			ReturnBol = ReturnBolDefault;
			ResultBol = ReturnBolDefault;
		}

		public JF_Return_cls(bool ReturnBolDefault, bool ErrUpDefault)
		{
			ReturnBol = ReturnBolDefault;
			ResultBol = ReturnBolDefault;
			ErrUp = ErrUpDefault;
		}

		/// <summary>
		/// Builds a new instance and copies members onto it. The data set and data table are
		/// duplicated with their Copy methods, while the exception, data row and stopwatch are
		/// shared by reference. Name, ResultHasWarning and the last-message fields keep the new
		/// instance's defaults.
		/// </summary>
		public JF_Return_cls Copy()
		{
			JF_Return_cls ret_clsx = new JF_Return_cls();
			ret_clsx.ErrMsg = ErrMsg;
			ret_clsx.ErrMsg_enum = ErrMsg_enum;
			// ErrUp is assigned after ErrMsg, and ExUp after Ex, so the copied flags override the
			// flags those setters raise: a source with ErrMsg "x" and ErrUp false yields a copy
			// with ErrUp false.
			ret_clsx.ErrUp = ErrUp;
			ret_clsx.Ex = Ex;
			ret_clsx.ExitMsg = ExitMsg;
			ret_clsx.ExMsg = ExMsg;
			ret_clsx.ExUp = ExUp;
			ret_clsx.ResultCode = ResultCode;
			ret_clsx.ResultCodeAsString = ResultCodeAsString;
			ret_clsx.ResultBol = ResultBol;
			ret_clsx.ResultMsg = ResultMsg;
			ret_clsx.ReturnBol = ReturnBol;
			ret_clsx.ReturnDataRow = ReturnDataRow;
			if (ReturnDataSet != null)
			{
				ret_clsx.ReturnDataSet = ReturnDataSet.Copy();
			}
			else
			{
				ret_clsx.ReturnDataSet = null;
			}
			if (ReturnDataTable != null)
			{
				ret_clsx.ReturnDataTable = ReturnDataTable.Copy();
			}
			else
			{
				ret_clsx.ReturnDataTable = null;
			}
			ret_clsx.ReturnLong = ReturnLong;
			ret_clsx.ReturnProcessId = ReturnProcessId;
			ret_clsx.ReturnString = ReturnString;
			ret_clsx.DurationStopWatch = DurationStopWatch;
			return ret_clsx;
		}

		/// <summary>
		/// Clears every status member so that ResultIsEverythingOk returns true; payload values and
		/// ResultMsg are left as they are.
		/// </summary>
		public void ResetResultValuesToOk()
		{
			Ex = null;
			ExUp = false;
			ExMsg = "";
			ErrMsg_enum = JF_ErrHandler_cls.Appl_ErrMsg_Enum.err0001_NotSpec;
			ErrUp = false;
			ErrMsg = "";
			ResultCode = 0;
			ResultCodeAsString = "";
			ResultBol = true;
			ResultHasWarning = false;
		}

		public void ResetToDefaultValues()
		{
			ResetResultValuesToOk();
			ReturnString = "";
			ReturnDataTable = null;
			ReturnDataRow = null;
			ReturnBol = false;
			ReturnLong = 0;
			ResultMsgClear();
			// The field initializer has already created the stopwatch, so it is non-null here;
			// ReturnDataSet and ReturnProcessId are not reset by this method.
			DurationStopWatch.Stop();
		}

		public void ResultMsgClear()
		{
			ResultMsg = "";
		}

		/// <summary>
		/// Deserialization runs no constructor or field initializer, so without this the
		/// non-serialized stopwatch would stay null and ResultMsgEvaluate would throw when it reads
		/// its Name.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedRestore_lp(StreamingContext context)
		{
			DurationStopWatch_lp = new JF_Stopwatch_cls("");
		}

		public JF_Stopwatch_cls DurationStopWatch
		{
			get
			{
				return DurationStopWatch_lp;
			}
			set
			{
				DurationStopWatch_lp = value;
			}
		}

		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
			}
		}

		public int ResultCode
		{
			get
			{
				return _ResultCode;
			}
			set
			{
				_ResultCode = value;
			}
		}

		public bool ResultHasWarning
		{
			get
			{
				return _ResultHasWarning;
			}
			set
			{
				_ResultHasWarning = value;
			}
		}

		public string ResultCodeAsString
		{
			get
			{
				return _ResultCodeAsString;
			}
			set
			{
				_ResultCodeAsString = value;
			}
		}

		public string ResultMsgLast
		{
			get
			{

				return ResultMsgLast_lp;
			}
		}

		public string ResultMsgLastNotEmpty
		{
			get
			{

				return ResultMsgLastNotEmpty_lp;
			}
		}

		/// <summary>
		/// Appends to ResultMsg and inserts the separator only when ResultMsg already has text:
		/// with ResultMsg "a", adding "b" gives "a\r\nb". A null message throws at Trim, and a
		/// whitespace-only message updates ResultMsgLast but not ResultMsgLastNotEmpty.
		/// </summary>
		public void ResultMsgAdd(string MsgText_p, string AddSeperator_op = "\r\n")
		{

			ResultMsgLast_lp = MsgText_p;
			if (MsgText_p.Trim() != "")
			{
				ResultMsgLastNotEmpty_lp = MsgText_p;
			}
			if (string.IsNullOrEmpty(ResultMsg))
			{
				ResultMsg = ResultMsg + MsgText_p;
			}
			else
			{
				ResultMsg = ResultMsg + AddSeperator_op + MsgText_p;
			}
		}

		/// <summary>
		/// Keeps the same bookkeeping as ResultMsgAdd but puts the new text in front: with
		/// ResultMsg "a", adding "b" gives "b\r\na".
		/// </summary>
		public void ResultMsgAddToBegin(string MsgText_p, string AddSeperator_op = "\r\n")
		{

			ResultMsgLast_lp = MsgText_p;
			if (MsgText_p.Trim() != "")
			{
				ResultMsgLastNotEmpty_lp = MsgText_p;
			}
			if (string.IsNullOrEmpty(ResultMsg))
			{
				ResultMsg = MsgText_p;
			}
			else
			{
				ResultMsg = MsgText_p + AddSeperator_op + ResultMsg;
			}
		}

		public string ResultMsg
		{
			get
			{
				return _ResultMsg;
			}
			set
			{
				_ResultMsg = value;
			}
		}

		/// <summary>
		/// Builds a one-line summary. When everything is OK the core text is "OK". Otherwise the
		/// code, code-string and boolean parts are joined, then replaced by the error text if ErrUp
		/// is set and by the exception text if ExUp is set, so ExUp wins. The duration, ResultMsg
		/// and Name are then added around that core.
		/// </summary>
		public string ResultMsgEvaluate
		{
			get
			{
                string ret_str = "";
                if (ResultIsEverythingOk)
				{
					ret_str = "OK";
				}
				else
				{
					if ((ResultCode != 0))
					{
						// The "#" format prints the bare digits, so a code of 7 gives
						// "ERRCode:[7]".
						ret_str = string.Format("ERRCode:[{0}]", ResultCode.ToString("#"));
					}
					if ((ResultCodeAsString != "0"))
					{
						ret_str = ret_str + string.Format(" ERRCodeStr:[{0}]", ResultCodeAsString);
					}
					if (!ResultBol)
					{
						ret_str = ret_str + string.Format(" ERRResBolean:[{0}]", ResultBol);
					}
					if (ErrUp)
					{
						ret_str = JF_ErrHandler_cls.MyAppl_ErrToStr(ErrMsg_enum, ErrMsg);
					}
					if (ExUp)
					{
						ret_str = JF_ErrHandler_cls.MyAppl_ExToStr(ErrMsg_enum, Ex, ExMsg);
					}
					// Falls back to a fixed error text when none of the steps above produced any
					// text.
					if (string.IsNullOrEmpty(ret_str))
					{
						ret_str = string.Format("ERR:{0}", "-9999 !undefined ERROR!");
					}
					ret_str = ret_str.Trim();
				}
				// A duration appears only for a named stopwatch, so the unnamed one from the
				// initializer or deserialization adds nothing. For example, Name "Load", an OK
				// result and ResultMsg "done" give "Load OK done".
				if (!string.IsNullOrEmpty(DurationStopWatch.Name))
				{
					ret_str = ret_str + string.Format(" duration:[{0}]", DurationStopWatch.TimeUsed_str());
				}
                if (!string.IsNullOrEmpty(ResultMsg))
                {
                    ret_str = ret_str + " " + ResultMsg;
                }
				if (!string.IsNullOrEmpty(Name))
				{
					ret_str = Name + " " + ret_str;
				}
				return ret_str;
			}
		}


		/// <summary>
		/// True only when ResultBol is set, neither error flag is raised, ResultCode is 0 and
		/// ResultCodeAsString is null, empty or "0".
		/// </summary>
		public bool ResultIsEverythingOk
		{
			get
			{
                bool bret_bol = false;
                if (ResultBol
                    && !ErrUp
                    && !ExUp
                    && ResultCode == 0
                    && (string.IsNullOrEmpty(ResultCodeAsString) | ResultCodeAsString == "0")
                    )
                {
					bret_bol = true;
				}
				return bret_bol;
			}
		}

		public bool ResultBol
		{
			get
			{

				return ResultBol_lp;
			}
			set
			{
                ResultBol_lp = value;
            }
		}

		public Exception Ex
		{
			get
			{

				return Ex_lp;
			}
			set
			{
				// Assigning null leaves ExUp unchanged, so clearing an exception also needs ExUp
				// set to false, as ResetResultValuesToOk does.
				if ((value != null))
				{
					ExUp = true;
				}
				Ex_lp = value;
			}
		}

		public bool ExUp
		{
			get
			{

				return ExUp_lp;
			}
			set
			{

				ExUp_lp = value;
			}
		}

		public string ExMsg
		{
			get
			{

				return ExMsg_lp;
			}
			set
			{

				ExMsg_lp = value;
			}
		}

		public string ExitMsg
		{
			get
			{

				return ExitMsg_lp;
			}
			set
			{

				ExitMsg_lp = value;
			}
		}

		public bool ExitMsgExist
		{
			get
			{
				bool ExitMsgExist_this_bol_ret;
				if (string.IsNullOrEmpty(ExitMsg))
				{
					ExitMsgExist_this_bol_ret = false;
				}
				else
				{
					ExitMsgExist_this_bol_ret = true;
				}

                return ExitMsgExist_this_bol_ret;
			}
		}

		public bool ErrUp
		{
			get
			{

				return ErrUp_lp;
			}
			set
			{

				ErrUp_lp = value;
			}
		}

		public string ErrMsg
		{
			get
			{

				return ErrorMsg_lp;
			}
			set
			{

				ErrorMsg_lp = value;
				// In the same way, an empty or null message leaves ErrUp as it was.
				if (!string.IsNullOrEmpty(value))
				{
					ErrUp = true;
				}
			}
		}

		public string ReturnString
		{
			get
			{

				return ReturnString_lp;
			}
			set
			{

				ReturnString_lp = value;
			}
		}

		public long ReturnLong
		{
			get
			{

				return ReturnLong_lp;
			}
			set
			{

				ReturnLong_lp = value;
			}
		}

		public long ReturnProcessId
		{
			get
			{

				return ReturnProcessId_lp;
			}
			set
			{

				ReturnProcessId_lp = value;
			}
		}

		public bool ReturnBol
		{
			get
			{

				return ReturnBol_lp;
			}
			set
			{

				ReturnBol_lp = value;
			}
		}

		public DataTable ReturnDataTable
		{
			get
			{

				return ReturnDataTable_lp;
			}
			set
			{

				ReturnDataTable_lp = value;
			}
		}

		public DataRow ReturnDataRow
		{
			get
			{

				return ReturnDataRow_lp;
			}
			set
			{

				ReturnDataRow_lp = value;
			}
		}

		public DataSet ReturnDataSet
		{
			get
			{

				return ReturnDataSet_lp;
			}
			set
			{

				ReturnDataSet_lp = value;
			}
		}

		public JF_ErrHandler_cls.Appl_ErrMsg_Enum ErrMsg_enum
		{
			get
			{

				return ReturnErrMsg_enum_lp;
			}
			set
			{

				ReturnErrMsg_enum_lp = value;
			}
		}

		public string ToString()
		{
			return ResultMsgEvaluate;
		}

	}
}
