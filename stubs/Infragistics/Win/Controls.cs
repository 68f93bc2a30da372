// Stand-in for the control library's missing core (Infragistics.Win control and component bases),
// which no registry serves. Only what the present editor files call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
    /// <summary>A property change of a control, with the sub-object change behind it.</summary>
    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(PropChangeInfo changeInfo)
        {
            ChangeInfo = changeInfo;
        }

        public PropChangeInfo ChangeInfo { get; private set; }
    }

    public delegate void PropChangeEventHandler(object sender, PropertyChangedEventArgs e);

    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

    /// <summary>A control whose look is described by UI elements and appearances.</summary>
    public abstract class UltraControlBase : Control, ISupportInitialize, IUltraControlElement
    {
        private ComponentRole componentRole;
        private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
        private PropChangeEventHandler propertyChanged;
        protected bool isInitializing;

        public event PropChangeEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        public bool UseOsThemes { get; set; }

        public bool UseOsThemesResolved
        {
            // This returns UseOsThemes unchanged; in the library, the resolved value also depends
            // on the application style and on whether visual styles are enabled on the system.
            get { return UseOsThemes; }
        }

        /// <summary>Tells automation clients of a property change; no clients are served here.</summary>
        protected void RaiseUIAutomationPropertyChangedEvent(Infragistics.Win.UIAutomation.AutomationPropertyIds propertyId, object oldValue, object newValue, System.Windows.Automation.Provider.IRawElementProviderFragment provider)
        {
        }

        protected virtual ControlUIElementBase ControlUIElement
        {
            get { return null; }
        }

        UIElement IUltraControlElement.MainUIElement
        {
            get { return ControlUIElement; }
        }

        /// <summary>The style role of this control, made on first use.</summary>
        public ComponentRole ComponentRole
        {
            get
            {
                if (componentRole == null)
                {
                    componentRole = CreateComponentRole();
                }
                return componentRole;
            }
        }

        protected virtual ComponentRole CreateComponentRole()
        {
            return null;
        }


        protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                if (subObjectPropChangeHandler == null)
                {
                    subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(OnSubObjectPropChanged);
                }
                return subObjectPropChangeHandler;
            }
        }

        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
        }

        protected void NotifyPropChange(object propId)
        {
            NotifyPropChange(propId, null);
        }

        protected void NotifyPropChange(object propId, PropChangeInfo trigger)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, e);
            }
        }

        public void BeginInit()
        {
            isInitializing = true;
            OnBeginInit();
        }

        public void EndInit()
        {
            isInitializing = false;
            OnEndInit();
        }

        protected virtual void OnBeginInit()
        {
        }

        protected virtual void OnEndInit()
        {
        }

        protected virtual System.Windows.Automation.Provider.IRawElementProviderFragment CreateUIAutomationProvider(object context)
        {
            return null;
        }

        protected internal virtual void OnTouchProviderRegistrationChanged(Infragistics.Win.Touch.ITouchProvider touchProvider, int touchProviderListVersion)
        {
        }

        protected internal virtual void OnTouchProviderStateChange(bool invalidate)
        {
        }

        protected virtual List<IUltraControlElement> GetChildControlsInterestedInZoomChange()
        {
            return null;
        }

        /// <summary>The automation provider of a library control.</summary>
        public abstract class UltraControlUIAProviderStub
        {
            private readonly UltraControlBase ultraControl;

            protected UltraControlUIAProviderStub(UltraControlBase ultraControl)
            {
                this.ultraControl = ultraControl;
            }

            protected UltraControlBase UltraControl
            {
                get { return ultraControl; }
            }

            public System.Windows.Automation.Provider.IRawElementProviderFragment Provider
            {
                get { return null; }
            }

            public virtual System.Windows.Automation.Provider.IRawElementProviderFragment ElementProviderFromPoint(Point clientPoint)
            {
                return null;
            }

            public virtual System.Windows.Automation.ControlType GetControlType()
            {
                return null;
            }

            public virtual System.Windows.Automation.Provider.IRawElementProviderFragment GetFirstChild()
            {
                return null;
            }

            public virtual System.Windows.Automation.Provider.IRawElementProviderFragment GetLastChild()
            {
                return null;
            }

            public virtual bool GetIsPassword()
            {
                return false;
            }

            public virtual object GetPatternProvider(Infragistics.Win.UIAutomation.AutomationPatternIds patternId)
            {
                return null;
            }
        }
    }

    /// <summary>A non-visual component of the library.</summary>
    public abstract class UltraComponentBase : Component
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropChange(object propId)
        {
            NotifyPropChange(propId, null);
        }

        protected void NotifyPropChange(object propId, PropChangeInfo trigger)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }

    /// <summary>A control that hands out its main element.</summary>
    public interface IUltraControlElement
    {
        UIElement MainUIElement { get; }
    }

    /// <summary>An accessible object that wraps another.</summary>
    public class AccessibleObjectWrapper : AccessibleObject
    {
        public AccessibleObject AccessibleObject
        {
            get { return this; }
        }

        protected virtual Control GetMarshallingControl()
        {
            return null;
        }
    }
}
