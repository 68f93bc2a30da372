// Stand-in for the control library's missing core (Infragistics.Win design-time converters and
// editors, spin and date settings), which no registry serves. Only what the present editor files
// use.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Win
{
    public class MRUListTypeConverter : ArrayConverter
    {
    }

    public class MRUListUIEditor : UITypeEditor
    {
    }

    public class FormatProviderTypeConverter : TypeConverter
    {
    }

    public class FormatProviderEditor : UITypeEditor
    {
    }

    public class DateTimeIncrementTypeConverter : ExpandableObjectConverter
    {
    }

    /// <summary>The step of a date editor's spin buttons.</summary>
    public class DateTimeIncrement
    {
        public int Days { get; set; }

        public bool IsZero
        {
            get { return Days == 0; }
        }

        public void Reset()
        {
            Days = 0;
        }
    }

    /// <summary>How fast spin buttons repeat.</summary>
    public class SpinButtonIntervalSettings : Infragistics.Shared.SubObjectBase
    {
        public int InitialDelay { get; set; }

        public void InitializeFrom(SpinButtonIntervalSettings source)
        {
            InitialDelay = source.InitialDelay;
        }
    }
}

namespace Infragistics.Win.UltraWinSpellChecker
{
    public interface IUltraSpellChecker
    {
        void OnEnterEditMode(Infragistics.Win.EmbeddableEditorBase editor);
    }
}

namespace Infragistics.Win.Serialization
{
    /// <summary>
    /// Binds the types of persisted settings: the library's own types and the colours they hold.
    /// Any other type in a stream is refused before it is created.
    /// </summary>
    public class Binder : System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = typeName == typeof(System.Drawing.Color).FullName
                ? typeof(System.Drawing.Color)
                : typeof(Binder).Assembly.GetType(typeName);
            if (type == null)
            {
                throw new System.Runtime.Serialization.SerializationException("The settings hold a type that is not theirs: " + typeName);
            }
            return type;
        }
    }
}
