/*
 * General static helpers: conversion with fallbacks, binary and XML round-trips, value swapping,
 * boolean-to-text, periodic-step checks and equality tests. Conversion runs through one core, the
 * three-argument CTypeTry, which uses the Visual Basic runtime's generic conversion and turns any
 * exception into a false result plus a default. CTypeTryDefault, the DataRow reader and both
 * deserializers build on that core. Cloning and byte conversion use BinaryFormatter over a
 * MemoryStream, and most helpers return null or default instead of throwing. ObjectsAreEqual hands
 * arrays to CompareArrays, and no static fields exist, so calls share no state.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VALSALOR.Tools
{
    public static class JF_Tools
    {

        #region "JF_Guid"

        /// <summary>
        /// Equal to Guid.Empty; a new value is parsed on each call.
        /// </summary>
        public static Guid JF_GuidNull()
        {
            return new Guid("00000000-0000-0000-0000-000000000000");
        }

        #endregion

        #region "Misc Tools"
         /// <summary>
         /// Typed conditional. C# evaluates both arguments before the call, so neither part is
         /// skipped, unlike a real ternary at the call site.
         /// </summary>
         public static T IIfG<T>(bool expression,T truePart, T falsePart)
            {
                return expression ? truePart : falsePart;
            }

        // Function to produce a copy of an object
        public static object CloneObject(object obj)
            {
                // Deep copy made by serializing the whole object graph and reading it back, with
                // the Clone streaming state passed to the serialization context. Any failure, such
                // as a type in the graph without [Serializable], returns null instead of throwing.
                try
                {
                    using (var MemStream = new MemoryStream())
                    {
                        var x = new StreamingContext(StreamingContextStates.Clone);
                        var Formatter = new BinaryFormatter(null, x);

                        Formatter.Serialize(MemStream, obj);
                        // Rewind first: Serialize leaves the position at the end, and Deserialize
                        // reads from the current position.
                        MemStream.Seek(0, SeekOrigin.Begin);
                        return Formatter.Deserialize(MemStream);
                    }
                }
                catch (Exception exc)
                {
                    return null;
                }
            }

            /// <summary>
            /// A file counts as locked when it cannot be opened read-write with no sharing.
            /// FileNotFoundException derives from IOException, so a missing file also returns true.
            /// Other exception types, such as UnauthorizedAccessException, are not caught and reach
            /// the caller.
            /// </summary>
            public static bool FileIsLocked(System.IO.FileInfo file_DPNE_p)
            {
                System.IO.FileStream stream = null;
                try
                {
                    stream = file_DPNE_p.Open(System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                }
                catch (System.IO.IOException ex)
                {
                    //the file is unavailable because it is:
                    //still being written to
                    //or being processed by another thread
                    //or does not exist (has already been processed)
                    return true;
                }
                finally
                {
                    // Closes the probe handle after a successful open, so the check itself does
                    // not leave the file held.
                    if (stream != null)
                        stream.Close();
                }

                //file is not locked
                return false;
            }

            /// <summary>
            /// Reads a column by name and converts its text form to t. A missing column, a failed
            /// conversion or any other exception returns DefaultValue_p. The cell goes through
            /// ToString first, so DBNull becomes an empty string; that converts to "" for string
            /// but fails back to the default for a numeric t.
            /// </summary>
            public static t CTypeTryDataRowGetItemValue<t>(System.Data.DataRow DataRow_p, string ColName_p, t DefaultValue_p)
            {
                try
                {
                    if ((DataRow_p.Table.Columns.Contains(ColName_p)))
                    {
                        return CTypeTryDefault<t>(DataRow_p[ColName_p].ToString(), ref DefaultValue_p);
                    }
                    else
                    {
                        return DefaultValue_p;
                    }
                }
                catch (Exception exc)
                {
                    return DefaultValue_p;
                }
            }

            /// <summary>
            /// Return Default value if try fails
            /// TRY to convert Object to Type and RETURN result. But if not possibile, then return default
            /// </summary>
            /// <param name="value">
            /// Value to convert
            /// </param>
            public static t CTypeTryDefault<t>(object value, ref t DefaultValue_p)
            {
                // Calls CTypeTry with the caller's default as the fallback, and ReplyValue is used
                // only on success. For example, "42" as int gives 42, while "abc" gives the
                // supplied default.
                var ReplyValue = default(t);

                if (CTypeTry(value, DefaultValue_p, ref ReplyValue))
                {
                    return ReplyValue;
                }

                return DefaultValue_p;
            }

            /// <summary>
            /// String overload: a null input returns the default without trying a conversion, and a
            /// null conversion result is also replaced by the default.
            /// </summary>
            public static string CTypeTryDefault(object Object_p, [Optional, DefaultParameterValue("")] ref string DefaultValue_p)
            {
                try
                {
                    if (Object_p == null)
                    {
                        return DefaultValue_p;
                    }

                    string StringValue = CTypeTryDefault<string>(Object_p, ref DefaultValue_p);

                    if (StringValue == null)
                    {
                        return DefaultValue_p;
                    }

                    return StringValue;
                }
                catch (Exception exc)
                {
                    return DefaultValue_p;
                }
            }

            /// <summary>
            /// Returns default(t) on failure, so for value types a failed conversion looks the same
            /// as a real zero. DebuggerStepThrough stops the debugger from stepping into these
            /// wrappers.
            /// </summary>
            [DebuggerStepThrough]
            public static t CTypeTry<t>(object value)
            {
                var RetValue = default(t);

                if (CTypeTry(value, ref RetValue))
                {
                    return RetValue;
                }
                else
                {
                    return default(t);
                }
            }

            [DebuggerStepThrough]
            public static bool CTypeTry<t>(object value, ref t retValue)
            {
                // Uses default(t) as the fallback value.
                return CTypeTry(value, default(t), ref retValue);
            }

            /// <summary>
            /// Every conversion helper here ends in this method. Conversions.ToGenericParameter
            /// applies Visual Basic CType-style rules, such as numeric strings to numbers. On
            /// success retValue holds the converted value and true is returned; on any exception
            /// retValue is overwritten with DefaultValue and false is returned.
            /// </summary>
            [DebuggerStepThrough]
            public static bool CTypeTry<t>(object value, t DefaultValue, ref t retValue)
            {
                try
                {
                    retValue = Conversions.ToGenericParameter<t>(value);
                    return true;
                }
                catch (Exception exc)
                {
                    retValue = DefaultValue;
                    return false;
                }
            }

            /// <summary>
            /// Return Generic String from Conversion Result.
            /// </summary>
            /// <typeparam name="t">
            /// Type of Input Value</typeparam><param name="value">
            /// Value to convert</param><param name="ValueToReturnOk">
            /// Predefined Value of Type t to convert to.
            /// Because Conversion will fail if type conversion is not ok.</param>
            /// <returns>"OK" if ok and "ERR" if covertion failed</returns>
            public static string CType_To_OkErr<t>(object value, ref t ValueToReturnOk)
            {
                // Returns OK only when the converted value has the same hash code as
                // ValueToReturnOk, so it checks for an expected value, not just whether conversion
                // works. Value "5" against 5 gives OK, and "6" against 5 gives ERR. A null
                // reference in ValueToReturnOk, or a failed conversion, throws inside the try and
                // gives ERR.
                try
                {
                    var HashOri = ValueToReturnOk.GetHashCode();
                    t HashCompare = Conversions.ToGenericParameter<t>(value);
                    if ((HashOri == HashCompare.GetHashCode()))
                    {
                        return "OK";
                    }
                }
                catch (Exception exc)
                {
                }

                return "ERR";
            }

            // Convert String to Num/Enum: EnumTryParse

            public static bool EnumTryParse<TEnum>(string value, ref TEnum result) where TEnum : struct // ignore warning
            {
                return EnumTryParse<TEnum>(value, false, ref result);
            }

            /// <summary>
            /// Enum.Parse accepts names, comma-separated name lists and numeric strings, including
            /// numbers that match no defined member, such as "99". On any failure, including null
            /// or empty input, false is returned and result keeps its previous value.
            /// </summary>
            public static bool EnumTryParse<TEnum>(string value, bool ignoreCase, ref TEnum result) where TEnum : struct // ignore warning
            {
                try
                {
                    var retObject = Enum.Parse(typeof(TEnum), value, ignoreCase);
                    result = (TEnum)retObject;
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            // Convert Object to Byte
            public static byte[] ObjectToBytes<t>(t value)
            {
                // Serializes into memory and copies out stream.Length bytes; dim - 1 + 1 equals
                // dim. Returns null if serialization throws.
                IFormatter formatter = new BinaryFormatter();
                Stream stream = new MemoryStream();
                try
                {
                    formatter.Serialize(stream, value);
                    int dim = (int)stream.Length;
                    var dest = new byte[dim - 1 + 1];
                    // Rewind before reading, because the write left the position at the end.
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.Read(dest, 0, dim);
                    return dest;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }

            /// <summary>
            /// A null array returns default(t) at once. Otherwise the deserialized object goes
            /// through CTypeTryDefault, so an object that cannot convert to t gives default(t)
            /// instead of an exception.
            /// </summary>
            public static t ObjectFromBytes<t>(byte[] bytes)
            {
                IFormatter formatter = new BinaryFormatter();
                try
                {
                    if ((bytes == null))
                    {
                        return default(t);
                    }
                    else
                    {
                        Stream stream = new MemoryStream(bytes);
                        var DefaultValue = default(t);
                        return CTypeTryDefault(formatter.Deserialize(stream), ref DefaultValue);
                    }
                }
                catch (Exception exc)
                {
                    return default(t);
                }
            }

        //Convert Object to Xml
            public static string ObjectToXml<t>(t value)
            {
                // Serializes using the static type t, not the runtime type. There is no catch
                // here, so serializer exceptions reach the caller.
                var Serializer = new XmlSerializer(typeof(t));
                var Writer = new StringWriter();
                Serializer.Serialize(Writer, value);
                return Writer.ToString();
            }

            public static t ObjectFromXml<t>(string xmlString)
            {
                try
                {
                    // An empty string returns default at once. A null string makes the
                    // StringReader constructor throw, and the catch turns that into default too.
                    if ((xmlString == ""))
                        return default(t);
                    var Serializer = new XmlSerializer(typeof(t));
                    var rdr = new StringReader(xmlString);
                    var DefaultValue = default(t);
                    return CTypeTryDefault(Serializer.Deserialize(rdr), ref DefaultValue);
                }
                catch (Exception exc)
                {
                    return default(t);
                }
            }

            /// <summary>
            /// Swaps through a temporary; both arguments are passed by reference, so the swap works
            /// for any type.
            /// </summary>
            public static void ValueFlip<T>(ref T in1, ref T in2)
            {
                T Out1 = in2;
                in2 = in1;
                in1 = Out1;
            }

            [Obsolete("Replace with generic ValueFlip(Of T)")]
            public static void ValueFlip_Int(ref int Int1, ref int Int2)
            {
                int Out1 = Int2;
                Int2 = Int1;
                Int1 = Out1;
            }

            [Obsolete("Replace with generic ValueFlip(Of T)")]
            public static void ValueFlip_Date(ref DateTime DateTime1, ref DateTime DateTime2)
            {
                DateTime Out1 = DateTime2;
                DateTime2 = DateTime1;
                DateTime1 = Out1;
            }

        // File to List of String
            /// <summary>
            /// Read File to List(of String)
            /// </summary>
            public static System.Collections.Generic.List<string> FileToStringArray(string FileToRead_DPNE)
            {
                // Reading and line splitting are left to JF_FileProcessing_cls; this method
                // returns its ListOfString after FileReadAllText.
                var MyFileProc = new JF_ToolsFile.JF_FileProcessing_cls(FileToRead_DPNE);
                MyFileProc.FileReadAllText();
                return MyFileProc.ListOfString;
            }

            /// <summary>
            /// Read File to List(of String)
            /// </summary>
            public static System.Collections.Generic.List<string> FileToStringArray(string FileToRead_DPNE, Encoding Encoding_in)
            {
                var MyFileProc = new JF_ToolsFile.JF_FileProcessing_cls(FileToRead_DPNE);
                MyFileProc.FileReadAllText(Encoding_in);
                return MyFileProc.ListOfString;
            }

            /// <summary>
            /// Severity codes as distinct powers of two.
            /// </summary>
            public enum ResState_Enum
            {
                UNK = 1,
                OK = 2,
                WRN = 4,
                ERR = 8
            }

        //Boolean: General

            /// <summary>
            /// Toggle Boolean Value
            /// </summary>
            /// <param name="TrueFalse">Input: Boolean</param>
            /// <returns>Boolean inverted</returns>
            public static bool BooleanTrueFalseToggle(bool TrueFalse)
            {
                if (TrueFalse) return false;
                return true;
            }

        // Enum-Def: BoolToTxt: Boolean to Text

            public enum BoolToTxtType_enum
            {
                /// <summary>
                /// Selects the word pair that BoolToTxt emits. All values are distinct, with TF and
                /// YN at 256 and 512. TrueFalse has no case of its own, so it keeps the starting
                /// "True"/"False" text.
                /// </summary>
                YesNo = 0,
                NoYes = 1,
                OkErr = 2,
                ErrOk = 2 * 2,
                TrueFalse = 2 * 2 * 2,
                FalseTrue = 2 * 2 * 2 * 2,
                TF = 256,
                YN = 512,
                OnOff = 2 * 2 * 2 * 2 * 2,
                EQL_NEQ = 2 * 2 * 2 * 2 * 2 * 2,
                NUM_1_0 = 2 * 2 * 2 * 2 * 2 * 2 * 2
            }

            public enum BoolTxtFormat_enum
            {
                /// <summary>
                /// Case change that BoolToTxt applies after the word is chosen.
                /// </summary>
                Default = 0,
                ToUpper = 1,
                ToLower = 2,
                ToKapital = 3
            }

        // function: Boolean to String
            /// <summary>
            /// Return Boolean Value as String. Indluding if State desired, see BoolToTxtType_enum
            /// </summary>
            /// <param name="Bool_p">Input Boolean</param>
            /// <param name="BoolToTxtType_p">If yet</param>
            public static string BoolToTxt(bool Bool_p, BoolToTxtType_enum BoolToTxtType_p = BoolToTxtType_enum.TrueFalse,
                BoolTxtFormat_enum BoolTxtFormat_p = BoolTxtFormat_enum.Default)
            {
                // Starts as "True"/"False", so any type without its own case returns that pair.
                string RetValue = "";

                if (Bool_p)
                {
                    RetValue = "True";
                }
                else
                {
                    RetValue = "False";
                }
                // Each case replaces the text. The reversed pairs (NoYes, ErrOk, FalseTrue) swap
                // the mapping, so false with NoYes gives "Yes".
                switch (BoolToTxtType_p)
                {
                    case BoolToTxtType_enum.YesNo:

                        if (Bool_p)
                        {
                            RetValue = "Yes";
                        }
                        else
                        {
                            RetValue = "No";
                        }
                        break;
                    case BoolToTxtType_enum.NoYes:

                        if (Bool_p)
                        {
                            RetValue = "No";
                        }
                        else
                        {
                            RetValue = "Yes";
                        }
                        break;
                    case BoolToTxtType_enum.OkErr:

                        if (Bool_p)
                        {
                            RetValue = "Ok";
                        }
                        else
                        {
                            RetValue = "Err";
                        }
                        break;
                    case BoolToTxtType_enum.ErrOk:

                        if (Bool_p)
                        {
                            RetValue = "Err";
                        }
                        else
                        {
                            RetValue = "Ok";
                        }
                        break;
                    case BoolToTxtType_enum.FalseTrue:

                        if (Bool_p)
                        {
                            RetValue = "False";
                        }
                        else
                        {
                            RetValue = "True";
                        }
                        break;
                    case BoolToTxtType_enum.OnOff:

                        if (Bool_p)
                        {
                            RetValue = ("On");
                        }
                        else
                        {
                            RetValue = ("Off");
                        }
                        break;
                    case BoolToTxtType_enum.YN:

                        if (Bool_p)
                        {
                            RetValue = "Y";
                        }
                        else
                        {
                            RetValue = "N";
                        }
                        break;
                    case BoolToTxtType_enum.TF:

                        if (Bool_p)
                        {
                            RetValue = "T";
                        }
                        else
                        {
                            RetValue = "F";
                        }
                        break;
                    case BoolToTxtType_enum.EQL_NEQ:

                        if (Bool_p)
                        {
                            RetValue = "=";
                        }
                        else
                        {
                            RetValue = "<>";
                        }
                        break;
                    case BoolToTxtType_enum.NUM_1_0:

                        if (Bool_p)
                        {
                            RetValue = "1";
                        }
                        else
                        {
                            RetValue = "0";
                        }
                        break;
                }
                // Runs last; for example, false with NoYes and ToUpper gives "YES".
                switch (BoolTxtFormat_p)
                {
                    case BoolTxtFormat_enum.Default:
                        break;
                    case BoolTxtFormat_enum.ToUpper:
                        RetValue = RetValue.ToUpper();
                        break;
                    case BoolTxtFormat_enum.ToLower:
                        RetValue = RetValue.ToLower();
                        break;
                    case BoolTxtFormat_enum.ToKapital:
                        break;
                }

                return RetValue;
            }

            /// <summary>
            /// True if CurrentN equals any listed value or is a multiple of TrueEveryNTimes,
            /// stopping at the first hit. With an empty list the loop never runs, so the result is
            /// false even for a multiple.
            /// </summary>
            public static bool EveryTimeDoEvaluate(long CurrentN, long TrueEveryNTimes, params long[] TrueIfEqual)
            {
                bool EveryTimeDoEvaluate_r = false;

                foreach (Int64 n in TrueIfEqual)
                {
                    EveryTimeDoEvaluate_r = EveryTimeDoEvaluate(CurrentN, TrueEveryNTimes, n);
                    if (EveryTimeDoEvaluate_r)
                    {
                        break;
                    }
                }

                return EveryTimeDoEvaluate_r;
            }

            /// <summary>
            /// An exact match wins first; otherwise the multiple test decides.
            /// </summary>
            public static bool EveryTimeDoEvaluate(long CurrentN, long TrueEveryNTimes, long TrueIfEqual)
            {
                if (CurrentN == TrueIfEqual)
                {
                    return true;
                }
                return EveryTimeDoEvaluate(CurrentN, TrueEveryNTimes);
            }

            /// <summary>
            /// Multiple test. Long division truncates while double division keeps the fraction, so
            /// the two agree only for exact multiples. With 30 and 10 they give 3 and 3.0 (true);
            /// with 35 and 10 they give 3 and 3.5 (false). CurrentN 0 counts as a multiple of every
            /// non-zero period.
            /// </summary>
            public static bool EveryTimeDoEvaluate(long CurrentN, long TrueEveryNTimes)
            {
                // A zero period would divide by zero, so in that case only CurrentN 0 gives true.
                if (TrueEveryNTimes == 0)
                {
                    if (CurrentN == TrueEveryNTimes)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                // Every xx-Times, or on Count=xx-> Do something
                if ((CurrentN / TrueEveryNTimes) == (CurrentN / Convert.ToDouble(TrueEveryNTimes)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Returns true, if the type implements the given interface type
            /// </summary>
            public static bool HasInterface(Type type, Type interfaceType)
            {
                // FindInterfaces lists every interface the type implements, including inherited
                // ones; the filter keeps those equal to interfaceType, and the result is true if
                // any remain.
                return type.FindInterfaces((typeObj, criteriaObj) => typeObj.Equals(((Type)criteriaObj)), interfaceType).Length > 0;
            }

            public static bool HasInterface(object obj, Type interfaceType)
            {
                // Uses the runtime type; a null obj throws here.
                return HasInterface(obj.GetType(), interfaceType);
            }

            /// <summary>
            /// Compares Two Arrays. Returns: Equal=TRUE; unequal or err=FALSE
            /// </summary>
            public static bool CompareArrays(Array array1, Array array2)
            {
                // Two nulls are equal and a single null is not. The arrays must share a runtime
                // type (int[] against long[] is false even with equal numbers) and a length before
                // elements are compared with static Object.Equals, which also matches two null
                // elements. Nested arrays are compared by reference, because arrays do not
                // override Equals.
                if (array1 is null & array2 is null)
                {
                    return true;
                }
                else if (array1 is null || array2 is null)
                {
                    return false;
                }
                else if (array1.GetType() != array2.GetType())
                {
                    return false;
                }
                else
                {
                    if (array1.Length == array2.Length)
                    {
                        for (int i = 0, loopTo = array1.Length - 1; i <= loopTo; i++)
                        {
                            if (!Equals(array1.GetValue(i), array2.GetValue(i)))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Returns true, if objects have equal content
            /// </summary>
            public static bool ObjectsAreEqual(object obj1, object obj2)
            {
                // Checks run in this order: nulls, same reference, same runtime type, then arrays
                // through CompareArrays, and everything else through the first object's Equals.
                // Two separate new int[]{1,2} are different references but compare equal through
                // CompareArrays.
                if (obj1 is null & obj2 is null)
                {
                    return true;
                }
                else if (obj1 is null || obj2 is null)
                {
                    return false;
                }
                else if (ReferenceEquals(obj1, obj2))
                {
                    return true;
                }
                else if (obj1.GetType() != obj2.GetType())
                {
                    return false;
                }
                else if (Information.IsArray(obj1))
                {
                    return CompareArrays((Array)obj1, (Array)obj2);
                }
                else
                {
                    return obj1.Equals(obj2);
                }
            }

            public static bool IsRunningInMono()
            {
                // Mono.Runtime is a type that exists only under Mono, so a successful lookup means
                // Mono. Passing false makes a failed lookup return null instead of throwing.
                return Type.GetType("Mono.Runtime", false) != null;
            }
        #endregion
    }
}
