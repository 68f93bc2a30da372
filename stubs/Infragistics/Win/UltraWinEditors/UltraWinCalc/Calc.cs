// Stand-in for the control library's missing core (Infragistics.Win.UltraWinEditors.UltraWinCalc:
// the calculator's engine, buttons and elements), which no registry serves. Only what the present
// calculator files use.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    public enum CalculatorStyle
    {
        Basic
    }

    public enum CalculatorDropDownStyle
    {
        ResetToZero,
        KeepCurrentValue
    }

    public enum CaclulatorDropDownStyle
    {
        ResetToZero,
        KeepCurrentValue
    }

    public enum CalcDropDownHostButtonType
    {
        Ok,
        Cancel
    }

    /// <summary>The calculator's state. The stand-in keeps its settings but does no arithmetic.</summary>
    public class CalculatorEngine
    {
        /// <summary>
        /// None of these events is ever raised in this stub, because no key press or calculation is
        /// processed; the library's engine raises them around button presses and calculations.
        /// </summary>
        public event EventHandler AfterActionButtonPressed;
        public event CalculatorButtonEventHandler AfterButtonClicked;
        public event EventHandler AfterCalculateImmediate;
        public event EventHandler AfterCalculatePending;
        public event EventHandler AfterCalculationComplete;
        public event BeforeCalculateImmediateEventHandler BeforeActionButtonPressed;
        public event BeforeButtonClickedEventHandler BeforeButtonClicked;
        public event BeforeCalculateImmediateEventHandler BeforeCalculateImmediate;
        public event BeforeCalculatePendingEventHandler BeforeCalculatePending;
        public event BeforeDefaultCalculationFailEventHandler DefaultCalculationFail;

        public bool AutoDetectDecimalSymbol { get; set; } = true;

        public bool AutoDetectGroupSymbol { get; set; } = true;

        public string DecimalSymbol { get; set; } = ".";

        public string GroupSymbol { get; set; } = ",";

        public bool DigitGrouping { get; set; }

        public int GroupSize { get; set; } = 3;

        /// <summary>
        /// Fixed at "0" here, and DisplayValue at 0, so the display never changes; the library's
        /// engine shows the number being entered or the result.
        /// </summary>
        public string DisplayString
        {
            get { return "0"; }
        }

        public decimal DisplayValue
        {
            get { return 0m; }
        }

        public bool HasErrorOccurred
        {
            get { return false; }
        }

        public bool HasMemoryValue
        {
            get { return false; }
        }

        public System.Collections.Generic.KeyValuePair<string, decimal> MemoryValue
        {
            get { return new System.Collections.Generic.KeyValuePair<string, decimal>("0", 0m); }
        }

        public bool HandleParseError(string text, out string errorText)
        {
            errorText = string.Empty;
            return false;
        }

        /// <summary>
        /// These operations do nothing in this stub, so memory stays empty and HasMemoryValue stays
        /// false; in the library they drive the calculation and the memory.
        /// </summary>
        public void PushButton(CalculatorButton button) { }
        public void BackSpace() { }
        public void ClearAll() { }
        public void ClearEntry() { }
        public void MemoryAdd() { }
        public void MemoryAdd(decimal number) { }
        public void MemoryClear() { }
        public void MemoryRecall() { }
        public void MemoryStore() { }
        public void MemoryStore(decimal number) { }
        public void ResetAutoDetectDecimalSymbol() { AutoDetectDecimalSymbol = true; }
        public void ResetAutoDetectGroupSymbol() { AutoDetectGroupSymbol = true; }
        public void ResetDecimalSymbol() { DecimalSymbol = "."; }
        public void ResetDigitGrouping() { DigitGrouping = false; }
        public void ResetGroupSize() { GroupSize = 3; }
        public void ResetGroupSymbol() { GroupSymbol = ","; }
        public bool ShouldSerializeAutoDetectDecimalSymbol() { return !AutoDetectDecimalSymbol; }
        public bool ShouldSerializeAutoDetectGroupSymbol() { return !AutoDetectGroupSymbol; }
        public bool ShouldSerializeDecimalSymbol() { return DecimalSymbol != "."; }
        public bool ShouldSerializeDigitGrouping() { return DigitGrouping; }
        public bool ShouldSerializeGroupSize() { return GroupSize != 3; }
        public bool ShouldSerializeGroupSymbol() { return GroupSymbol != ","; }
    }

    /// <summary>A key of the calculator.</summary>
    public class CalculatorButton : SubObjectBase
    {
        /// <summary>
        /// The text and type arguments are dropped in this stub, while the library's key keeps its
        /// caption and type.
        /// </summary>
        public CalculatorButton(string key, string text, bool visible, CalculatorButtonType type, Keys keyCode, Keys keyCodeAlternate)
        {
            Key = key;
            Visible = visible;
            KeyCode = keyCode;
            KeyCodeAlternate = keyCodeAlternate;
        }

        public string Key { get; private set; }

        public bool Visible { get; set; }

        public Keys KeyCode { get; set; }

        public Keys KeyCodeAlternate { get; set; }

        public AccessibleObject AccessibilityObject
        {
            get { return new CalculatorButtonAccessibleObject(this); }
        }

        /// <summary>The key, type and keyboard keys of the calculator's standard key with that index.</summary>
        public static BasicInitInfo GetBasicInitInfoFromIndex(int index)
        {
            // Every index gives an Action key with no keyboard keys, whose text is the index
            // written out, so 7 gives "7"; the library instead gives each standard key its own
            // caption, type and keys.
            return new BasicInitInfo(index.ToString(), CalculatorButtonType.Action, Keys.None, Keys.None);
        }

        public struct BasicInitInfo
        {
            public BasicInitInfo(string text, CalculatorButtonType type, Keys keyCode, Keys secondaryKeyCode)
            {
                Text = text;
                Type = type;
                KeyCode = keyCode;
                SecondaryKeyCode = secondaryKeyCode;
            }

            public string Text { get; private set; }

            public CalculatorButtonType Type { get; private set; }

            public Keys KeyCode { get; private set; }

            public Keys SecondaryKeyCode { get; private set; }
        }

        /// <summary>The accessible object of a calculator key.</summary>
        public class CalculatorButtonAccessibleObject : AccessibleObject
        {
            public CalculatorButtonAccessibleObject(CalculatorButton button)
            {
                Button = button;
            }

            public CalculatorButton Button { get; private set; }
        }
    }

    public enum CalculatorButtonType
    {
        Numeric,
        Action
    }

    /// <summary>The calculator's keys.</summary>
    public class CalculatorButtonCollection : SubObjectsCollectionBase
    {
        public CalculatorButtonCollection(object owner)
        {
        }

        public CalculatorButton this[int index]
        {
            get { return (CalculatorButton)List[index]; }
        }

        public CalculatorButton Add(CalculatorButton.BasicInitInfo info, bool visible)
        {
            return Add(info.Text, info.Text, visible, info.Type, info.KeyCode, info.SecondaryKeyCode);
        }

        public CalculatorButton Add(string key, string text, bool visible, CalculatorButtonType type, Keys keyCode, Keys keyCodeAlternate)
        {
            CalculatorButton button = new CalculatorButton(key, text, visible, type, keyCode, keyCodeAlternate);
            InternalAdd(button);
            return button;
        }
    }

    public class OnCalculateImmediateEventArgs : CancelEventArgs
    {
    }

    public class OnCalculatePendingEventArgs : CancelEventArgs
    {
    }

    public delegate void BeforeButtonClickedEventHandler(object sender, OnBeforeButtonClickedEventArgs e);

    public delegate void BeforeCalculateImmediateEventHandler(object sender, OnCalculateImmediateEventArgs e);

    public delegate void BeforeCalculatePendingEventHandler(object sender, OnCalculatePendingEventArgs e);

    public delegate void BeforeDefaultCalculationFailEventHandler(object sender, OnDefaultCalculationFailEventArgs e);

    public delegate void CalculatorButtonEventHandler(object sender, CalculatorButtonEventArgs e);

    /// <summary>The main element of the calculator's drop-down host.</summary>
    public class CalcDropDownHostUIElement : ControlUIElementBase
    {
        public CalcDropDownHostUIElement(CalcDropDownHost host)
            : base(host)
        {
            CalcDropDownHost = host;
        }

        public CalcDropDownHost CalcDropDownHost { get; private set; }
    }

    /// <summary>The element that shows the calculator's display.</summary>
    public class CalculatorTextUIElement : TextUIElement
    {
        public CalculatorTextUIElement(UIElement parent, string text)
            : base(parent, text)
        {
        }
    }

    /// <summary>The element of a calculator key.</summary>
    public class CalculatorButtonUIElement : ButtonUIElement
    {
        public CalculatorButtonUIElement(UIElement parent, CalculatorButton button)
            : base(parent)
        {
            Initialize(button);
        }

        public void Initialize(CalculatorButton button)
        {
        }
    }
}

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    /// <summary>The element of the calculator drop-down editor.</summary>
    public class EmbeddableCalcDropDownUIElement : EditorWithTextAndDropDownUIElementBase
    {
        public EmbeddableCalcDropDownUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
            : base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
        {
        }
    }
}
