using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Forms;
using Infragistics.Win.UIAutomation;
using Infragistics.Win.UIAutomation.Proxies;
using Infragistics.Win.UIAutomation.Stubs;
namespace Infragistics.Win.UIAutomation.Stubs
{
    /// <summary>
    /// Base stub when the FragmentUIAProviderProxy's Context does not have a parent associated with it.
    /// </summary>
    public abstract class FragmentUIAProviderStub
    {
        /// <summary>
        /// This matches the value of ProviderOptions.UseComThreading. GetProviderOptions uses the
        /// enum member itself, not this constant.
        /// </summary>
        private const int ProviderOptionUseComThreading = 0x20;

        private int[] runtimeId;

        private IRawElementProviderFragment provider;
        private Control marshallingControl;
        private string automationId;
        private string name;
        private string helpText;
        private string localizedControlType;
        private CustomProperties customProperties;
        private object context;
        /// <summary>
        /// CustomProperties created as needed and used
        /// whenever the ItemStatus property is retrieved.
        /// The GetObjectIdentifier() method used to create it
        /// should only return constant strings.
        /// </summary>
        private CustomProperties CustomProperties
        {
            get
            {
                // Created lazily, once for each stub. The identifier is read only at creation, so
                // a later change in GetObjectIdentifier is never seen. The second argument records
                // whether this stub is a fragment root.
                if (this.customProperties == null)
                    this.customProperties = new CustomProperties(this.GetObjectIdentifier(), this is FragmentRootUIAProviderStub);
                return this.customProperties;
            }
        }
        internal Control MarshallingControl
        {
            get
            {
                // A disposed control is replaced with a new one from GetMarshallingControl, so a
                // cached control that has since gone away is never handed out.
                if (this.marshallingControl == null || this.marshallingControl.IsDisposed)
                    this.marshallingControl = this.GetMarshallingControl();

                return this.marshallingControl;
            }
        }

        /// <summary>
        /// The object for which this control provider was created.
        /// </summary>
        public object Context
        {
            get { return this.context; }
        }

        /// <summary>
        /// Returns or sets the HelpText property.
        /// </summary>
        public string HelpText
        {
            get { return this.helpText; }
            set { this.helpText = value; }
        }

        /// <summary>
        /// IsDelegatingProvider being false signifies that
        /// the the FragmentUIAProvider returned by the Provider
        /// property does not need to be delegated to another provider.
        /// </summary>
        public virtual bool IsDelegatingProvider
        {
            get { return false; }
        }

        /// <summary>
        /// Returns or sets the LocalizedControlType.
        /// </summary>
        public string LocalizedControlType
        {
            get { return this.localizedControlType; }
            set { this.localizedControlType = value; }
        }

        /// <summary>
        /// Returns or sets the Name property.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Returns the IRawElementProviderFragment object for which
        /// this instance is the stub.
        /// </summary>
        public IRawElementProviderFragment Provider
        {
            get
            {
                // Created once on first use and reused after that, so every event and every
                // navigation result for this stub refers to the same provider instance.
                if (this.provider == null)
                    this.provider = this.CreateProviderInstance();

                return this.provider;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context">Required. The context object.</param>
        protected FragmentUIAProviderStub(object context)
        {
            // Context must not be null. It is fixed here and has no setter, so a stub stays tied
            // to one object for its whole life.
            if (null == context)
                throw new ArgumentNullException("context");

            this.context = context;
        }
        #region ClearCachedAutomationId

        /// <summary>
        /// Clears the automationId so that the next time the AutomationId
        /// property is retrieved the CreateAutomationId will be called to
        /// recreate it.
        /// </summary>
        public void ClearCachedAutomationId()
        {
            this.automationId = null;
        }
        #endregion // ClearCachedAutomationId

        #region CreateAutomationId

        /// <summary>
        /// Stubs can override this to return the value for the AutomationId property.
        /// If CreateAutomationId() returns null the AutomationId property returns null.
        /// </summary>
        /// <returns>String.</returns>
        protected virtual string CreateAutomationId()
        {
            return null;
        }
        #endregion // CreateAutomationId

        #region GetAcceleratorKey
        /// <summary>
        /// Called to return the AcceleratorKey property.
        /// </summary>
        /// <returns>String.</returns>
        protected virtual string GetAcceleratorKey()
        {
            return null;
        }
        #endregion // GetAcceleratorKey

        #region GetAccessKey
        /// <summary>
        /// Called to return the AccessKey property.
        /// </summary>
        /// <returns>String.</returns>
        protected virtual string GetAccessKey()
        {
            return null;
        }
        #endregion // GetAccessKey

        #region GetAutomationId

        /// <summary>
        /// Called to return the AutomationId property.
        /// </summary>
        /// <returns>String.</returns>
        protected virtual string GetAutomationId()
        {
            // The cache is only filled when CreateAutomationId returns a non-empty string, so a
            // null or empty result is asked for again on every read. ClearCachedAutomationId is
            // needed to pick up a new value once one has been cached.
            if (this.automationId == null)
            {
                string format = null;
                // A delegating stub wraps its id in brackets with a trailing space, so that as a
                // prefix it stays apart from the child id that follows it.
                if (this.IsDelegatingProvider)
                    format = "[{0}] ";
                else
                    format = "{0}";

                string suffix = this.CreateAutomationId();

                if (!String.IsNullOrEmpty(suffix))
                    this.automationId = String.Format(format, suffix);
            }

            // When the parent stub delegates to another provider, the AutomationId
            // is prefixed with the parent stub's AutomationId.
            if (null != this.automationId)
            {
                FragmentUIAProviderStub parentStub = this.GetParentStub();
                if (null != parentStub && parentStub.IsDelegatingProvider)
                    return String.Format("{0}{1}", parentStub.GetAutomationId(), this.automationId);
            }

            return this.automationId;
        }
        #endregion // GetAutomationId

        #region GetClassName
        /// <summary>
        /// Called to return the ClassName property.
        /// </summary>
        /// <returns>String.</returns>
        protected internal virtual string GetClassName()
        {
            return null;
        }
        #endregion // GetClassName

        #region GetClickablePointInScreenCoords
        /// <summary>
        /// Called to return the ClickablePoint property.
        /// </summary>
        /// <param name="point">Out parameter. <see cref="System.Windows.Point"/>.
        /// <br/>Point in screen coordinates representing a clickable point within the bounding rectangle of the element.</param>
        /// <returns>Boolean. True if the point is supported.</returns>
        protected internal virtual bool GetClickablePointInScreenCoords(out System.Windows.Point point)
        {
            // The out value is always set, as the language requires for out parameters. A false
            // return means the caller must ignore it.
            point = new System.Windows.Point(-1, -1);

            return false;
        }
        #endregion // GetClickablePointInScreenCoords

        #region GetDefaultLocalizedControlType
        /// <summary>
        /// Called to return the default LocalizedControlType property.
        /// </summary>
        /// <returns>String.</returns>
        protected internal virtual string GetDefaultLocalizedControlType()
        {
            // The localized type comes from the control type of the stub when no explicit
            // LocalizedControlType has been set.
            return this.GetControlType().LocalizedControlType;
        }
        #endregion // GetDefaultLocalizedControlType

        #region GetDefaultName
        /// <summary>
        /// Called to return the default Name property.
        /// </summary>
        /// <returns>String.</returns>
        protected internal virtual string GetDefaultName()
        {
            return string.Empty;
        }
        #endregion // GetDefaultName

        #region GetDefaultHelpText
        /// <summary>
        /// Called to return the default help text. By default returns null.
        /// Override this method to provide meaningful help text for your
        /// custom business objects.
        /// </summary>
        protected virtual string GetDefaultHelpText()
        {
            return null;
        }
        #endregion // GetDefaultHelpText

        #region GetHasKeyboardFocus
        /// <summary>
        /// Called to return the HasKeyboardFocus property.
        /// </summary>
        /// <returns>Boolean.</returns>
        protected virtual bool GetHasKeyboardFocus()
        {
            return false;
        }
        #endregion // GetHasKeyboardFocus

        #region GetHelpTextResolved

        /// <summary>
        /// Returns the resolved value for the <see cref="HelpText"/>.
        /// </summary>
        private string GetHelpTextResolved()
        {
            // An explicitly set value wins, even an empty string; only null falls back to the
            // default.
            if (this.helpText != null)
                return this.helpText;

            return this.GetDefaultHelpText();
        }
        #endregion // GetHelpTextResolved

        #region GetIsOffscreen
        /// <summary>
        /// Called to return the IsOffscreen property.
        /// </summary>
        /// <param name="isOffScreen">Out parameter. Boolean.
        /// <br/>True if this object is outside the visible region of the display and false otherwise.</param>
        /// <returns>Boolean.</returns>
        protected virtual bool GetIsOffscreen(out bool isOffScreen)
        {
            isOffScreen = false;

            return false;
        }
        #endregion // GetIsOffscreen

        #region GetIsPassword
        /// <summary>
        /// Called to return the IsPassword property.
        /// </summary>
        /// <returns>Boolean. True if the thing is a Password.</returns>
        public virtual bool GetIsPassword()
        {
            return false;
        }
        #endregion // GetIsPassword

        #region GetItemStatus
        private string GetItemStatus()
        {
            // The refresh runs on every ItemStatus read, so the tokenized string always shows the
            // state as it is now, not as it was when the object was first built.
            this.RefreshCustomProperties(this.CustomProperties);
            return this.CustomProperties.TokenizedString;
        }
        #endregion // GetItemStatus

        #region GetLocalizedControlTypeResolved
        /// <summary>
        /// Called to return the resolved LocalizedControlType.
        /// </summary>
        private string GetLocalizedControlTypeResolved()
        {
            // Only null falls back to the default localized type; an empty string that was set is
            // returned as it is.
            if (this.localizedControlType != null)
                return this.localizedControlType;

            return this.GetDefaultLocalizedControlType();
        }
        #endregion // GetLocalizedControlTypeResolved

        #region GetNameResolved
        /// <summary>
        /// Called to return the resolved Name property.
        /// </summary>
        private string GetNameResolved()
        {
            // Only null falls back to GetDefaultName; an empty name that was set is kept.
            if (this.name != null)
                return this.name;

            return this.GetDefaultName();
        }
        #endregion // GetNameResolved

        #region GetObjectIdentifier
        /// <summary>
        /// Called to create the CustomProperties object which is used
        /// to get the ItemStatus.
        /// </summary>
        protected virtual string GetObjectIdentifier()
        {
            // The default identifier is the full type name, which is constant for each type, as
            // the CustomProperties comment asks.
            return this.GetType().ToString();
        }
        #endregion // GetObjectIdentifier

        #region GetOrderedChildStubList
        /// <summary>
        /// Called to return the list of this instance's child stubs.
        /// </summary>
        /// <returns>List of FragmentUIAProviderStub objects.</returns>
        protected virtual List<FragmentUIAProviderStub> GetOrderedChildStubList()
        {
            return null;
        }
        #endregion // GetOrderedChildStubList

        #region GetOrientation
        /// <summary>
        /// Called to return the Orientation property.
        /// </summary>
        /// <returns>OrientationType. <see cref="OrientationType"/></returns>
        protected internal virtual OrientationType GetOrientation()
        {
            return OrientationType.None;
        }
        #endregion // GetOrientation

        #region GetParentStub
        /// <summary>
        /// Called to return the stub's parent stub.
        /// </summary>
        /// <returns>FragmentUIAProviderStub.</returns>
        protected internal virtual FragmentUIAProviderStub GetParentStub()
        {
            IRawElementProviderFragment parentProvider = this.GetParent();

            // The parent provider is mapped back to its stub. The result depends on what
            // Utilities.GetStub returns for a provider that is not one of these proxies.
            FragmentUIAProviderStub parentStub = Utilities.GetStub(parentProvider);

            return parentStub;
        }
        #endregion // GetParentStub

        #region GetWindowHandle
        /// <summary>
        /// Called by the GetWindowHandle() method of the corresponding FragmentUIAProviderProxy.
        /// </summary>        
        /// <returns>IntPtr</returns>
        protected virtual IntPtr GetWindowHandle()
        {
            return IntPtr.Zero;
        }
        #endregion // GetWindowHandle

        #region NavigateChildren
        /// <summary>
        /// Called by an implementation of IRawElementProviderFragment's Navigate method.
        /// </summary>
        /// <param name="childStub">Required. A child stub whose sibling is to be returned.</param>
        /// <param name="forward">Required. Boolean. True to get the next sibling, false to get the previous sibling.</param>
        /// <returns>IRawElementProviderFragment.</returns>
        public virtual IRawElementProviderFragment NavigateChildren(FragmentUIAProviderStub childStub, bool forward)
        {
            List<FragmentUIAProviderStub> children = this.GetOrderedChildStubList();
            if (null != children)
            {
                // A child that is not in the list gives null instead of restarting at either end,
                // so a stale child cannot wrap around to the first or last sibling.
                int i = children.IndexOf(childStub);

                if (i < 0)
                    return null;

                // if we're going forward
                if (forward)
                {
                    // Null entries are skipped, and so is a delegating sibling with no children,
                    // so the walk goes on to the next usable sibling. If none is left, the method
                    // returns null at the end.
                    for (int nextIndex = i + 1; nextIndex < children.Count; nextIndex++)
                    {
                        FragmentUIAProviderStub sibling = children[nextIndex];

                        if (null != sibling)
                        {
                            // if we've got a stub that is itself delegating its child
                            // navigation to another provider, then we want to use its
                            // first or last child, depending on the way we're navigating.
                            if (sibling.IsDelegatingProvider)
                            {
                                // A delegating sibling stands for its children, so moving forward
                                // lands on its first child and not on the sibling's own provider.
                                IRawElementProviderFragment firstOrLast = sibling.Provider.Navigate(NavigateDirection.FirstChild);

                                if (null == firstOrLast)
                                    continue;

                                return firstOrLast;
                            }

                            return sibling.Provider;
                        }
                    }
                }
                else
                {
                    // Go backwards
                    for (int prevIndex = i - 1; prevIndex >= 0; prevIndex--)
                    {
                        FragmentUIAProviderStub sibling = children[prevIndex];

                        if (null != sibling)
                        {
                            // if we've got a stub that is itself delegating its child
                            // navigation to another provider, then we want to use its
                            // first or last child, depending on the way we're navigating.
                            if (sibling.IsDelegatingProvider)
                            {
                                IRawElementProviderFragment firstOrLast = sibling.Provider.Navigate(NavigateDirection.LastChild);

                                if (null == firstOrLast)
                                    continue;

                                return firstOrLast;
                            }

                            return sibling.Provider;
                        }
                    }
                }
            }

            return null;
        }
        #endregion // NavigateChildren

        #region QueryPatternProperty
        /// <summary>
        /// Gives null when the pattern provider is missing or the property is not handled for that
        /// pattern. A null here leads the caller to report the property as unsupported.
        /// </summary>
        private object QueryPatternProperty(AutomationPatternIds patternId, AutomationPropertyIds propertyId)
        {
            switch (patternId)
            {
                case AutomationPatternIds.SelectionPatternId:
                    {
                        ISelectionProvider selectionPattern = this.GetPatternProvider(patternId) as ISelectionProvider;
                        if (null != selectionPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.SelectionPatternSelectionPropertyId:
                                    return selectionPattern.GetSelection();
                                case AutomationPropertyIds.SelectionPatternCanSelectMultiplePropertyId:
                                    return selectionPattern.CanSelectMultiple;
                                case AutomationPropertyIds.SelectionPatternIsSelectionRequiredPropertyId:
                                    return selectionPattern.IsSelectionRequired;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.ValuePatternId:
                    {
                        if (this.GetPatternProvider(patternId) is IValueProvider valuePattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.ValuePatternValuePropertyId:
                                    return valuePattern.Value;
                                case AutomationPropertyIds.ValuePatternIsReadOnlyPropertyId:
                                    return valuePattern.IsReadOnly;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.RangeValuePatternId:
                    {
                        IRangeValueProvider rangeValuePattern = this.GetPatternProvider(patternId) as IRangeValueProvider;
                        if (null != rangeValuePattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.RangeValuePatternValuePropertyId:
                                    return rangeValuePattern.Value;
                                case AutomationPropertyIds.RangeValuePatternIsReadOnlyPropertyId:
                                    return rangeValuePattern.IsReadOnly;
                                case AutomationPropertyIds.RangeValuePatternMinimumPropertyId:
                                    return rangeValuePattern.Minimum;
                                case AutomationPropertyIds.RangeValuePatternMaximumPropertyId:
                                    return rangeValuePattern.Maximum;
                                case AutomationPropertyIds.RangeValuePatternLargeChangePropertyId:
                                    return rangeValuePattern.LargeChange;
                                case AutomationPropertyIds.RangeValuePatternSmallChangePropertyId:
                                    return rangeValuePattern.SmallChange;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.ScrollPatternId:
                    {
                        IScrollProvider scrollPattern = this.GetPatternProvider(patternId) as IScrollProvider;
                        if (null != scrollPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.ScrollPatternHorizontalScrollPercentPropertyId:
                                    return scrollPattern.HorizontalScrollPercent;
                                case AutomationPropertyIds.ScrollPatternHorizontalViewSizePropertyId:
                                    return scrollPattern.HorizontalViewSize;
                                case AutomationPropertyIds.ScrollPatternVerticalScrollPercentPropertyId:
                                    return scrollPattern.VerticalScrollPercent;
                                case AutomationPropertyIds.ScrollPatternVerticalViewSizePropertyId:
                                    return scrollPattern.VerticalViewSize;
                                case AutomationPropertyIds.ScrollPatternHorizontallyScrollablePropertyId:
                                    return scrollPattern.HorizontallyScrollable;
                                case AutomationPropertyIds.ScrollPatternVerticallyScrollablePropertyId:
                                    return scrollPattern.VerticallyScrollable;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.ExpandCollapsePatternId:
                    {
                        IExpandCollapseProvider expandCollapsePattern = this.GetPatternProvider(patternId) as IExpandCollapseProvider;
                        if (null != expandCollapsePattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.ExpandCollapsePatternExpandCollapseStatePropertyId:
                                    return expandCollapsePattern.ExpandCollapseState;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.GridPatternId:
                    {
                        IGridProvider gridPattern = this.GetPatternProvider(patternId) as IGridProvider;
                        if (null != gridPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.GridPatternRowCountPropertyId:
                                    return gridPattern.RowCount;
                                case AutomationPropertyIds.GridPatternColumnCountPropertyId:
                                    return gridPattern.ColumnCount;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.GridItemPatternId:
                    {
                        IGridItemProvider gridItemPattern = this.GetPatternProvider(patternId) as IGridItemProvider;
                        if (null != gridItemPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.GridItemPatternRowPropertyId:
                                    return gridItemPattern.Row;
                                case AutomationPropertyIds.GridItemPatternColumnPropertyId:
                                    return gridItemPattern.Column;
                                case AutomationPropertyIds.GridItemPatternRowSpanPropertyId:
                                    return gridItemPattern.RowSpan;
                                case AutomationPropertyIds.GridItemPatternColumnSpanPropertyId:
                                    return gridItemPattern.ColumnSpan;
                                case AutomationPropertyIds.GridItemPatternContainingGridPropertyId:
                                    return gridItemPattern.ContainingGrid;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.MultipleViewPatternId:
                    {
                        IMultipleViewProvider multipleViewPattern = this.GetPatternProvider(patternId) as IMultipleViewProvider;
                        if (null != multipleViewPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.MultipleViewPatternCurrentViewPropertyId:
                                    return multipleViewPattern.CurrentView;
                                case AutomationPropertyIds.MultipleViewPatternSupportedViewsPropertyId:
                                    return multipleViewPattern.GetSupportedViews();
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.WindowPatternId:
                    {
                        IWindowProvider windowPattern = this.GetPatternProvider(patternId) as IWindowProvider;
                        if (null != windowPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.WindowPatternMaximizablePropertyId:
                                    return windowPattern.Maximizable;
                                case AutomationPropertyIds.WindowPatternMinimizablePropertyId:
                                    return windowPattern.Minimizable;
                                case AutomationPropertyIds.WindowPatternWindowVisualStatePropertyId:
                                    return windowPattern.VisualState;
                                case AutomationPropertyIds.WindowPatternWindowInteractionStatePropertyId:
                                    return windowPattern.InteractionState;
                                case AutomationPropertyIds.WindowPatternIsModalPropertyId:
                                    return windowPattern.IsModal;
                                case AutomationPropertyIds.WindowPatternIsTopmostPropertyId:
                                    return windowPattern.IsTopmost;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.SelectionItemPatternId:
                    {
                        ISelectionItemProvider selectionItemPattern = this.GetPatternProvider(patternId) as ISelectionItemProvider;
                        if (null != selectionItemPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.SelectionItemPatternIsSelectedPropertyId:
                                    return selectionItemPattern.IsSelected;
                                case AutomationPropertyIds.SelectionItemPatternSelectionContainerPropertyId:
                                    return selectionItemPattern.SelectionContainer;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.DockPatternId:
                    {
                        IDockProvider dockPattern = this.GetPatternProvider(patternId) as IDockProvider;
                        if (null != dockPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.DockPatternDockPositionPropertyId:
                                    return dockPattern.DockPosition;
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.TablePatternId:
                    {
                        ITableProvider tablePattern = this.GetPatternProvider(patternId) as ITableProvider;
                        if (null != tablePattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.TablePatternRowHeadersPropertyId:
                                    return tablePattern.GetRowHeaders();
                                case AutomationPropertyIds.TablePatternColumnHeadersPropertyId:
                                    return tablePattern.GetColumnHeaders();
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.TableItemPatternId:
                    {
                        ITableItemProvider tableItemPattern = this.GetPatternProvider(patternId) as ITableItemProvider;
                        if (null != tableItemPattern)
                        {
                            switch (propertyId)
                            {
                                case AutomationPropertyIds.TableItemPatternRowHeaderItemsPropertyId:
                                    return tableItemPattern.GetRowHeaderItems();
                                case AutomationPropertyIds.TableItemPatternColumnHeaderItemsPropertyId:
                                    return tableItemPattern.GetColumnHeaderItems();
                            }
                        }
                    }
                    break;
                case AutomationPatternIds.TogglePatternId:
                {
                    IToggleProvider togglePattern = this.GetPatternProvider(patternId) as IToggleProvider;
                    if (null != togglePattern)
                    {
                        switch (propertyId)
                        {
                            case AutomationPropertyIds.TogglePatternToggleStatePropertyId:
                                return togglePattern.ToggleState;
                        }
                    }
                }
                    break;
                case AutomationPatternIds.TransformPatternId:
                {
                    ITransformProvider transformPattern = this.GetPatternProvider(patternId) as ITransformProvider;
                    if (null != transformPattern)
                    {
                        switch (propertyId)
                        {
                            case AutomationPropertyIds.TransformPatternCanMovePropertyId:
                                return transformPattern.CanMove;
                            case AutomationPropertyIds.TransformPatternCanResizePropertyId:
                                return transformPattern.CanResize;
                            case AutomationPropertyIds.TransformPatternCanRotatePropertyId:
                                return transformPattern.CanRotate;
                        }
                    }
                }
                    break;
            }

            return null;
        }
        #endregion // QueryPatternProperty

        #region RaiseUIAutomationEvent
        /// <summary>
        /// Called to raise the given event.
        /// </summary>
        /// <param name="automationEventId">One of the <see cref="AutomationEventIds"/> members.</param>
        public virtual void RaiseUIAutomationEvent(AutomationEventIds automationEventId)
        {
            // Events are always raised against the cached provider, so clients see them on the
            // same element that navigation returned.
            Utilities.RaiseUIAutomationEvent(automationEventId, this.Provider);
        }
        #endregion // RaiseUIAutomationEvent

        #region RaiseUIAutomationPropertyChangedEvent
        /// <summary>
        /// Called to raise the PropertyChanged event.
        /// </summary>
        /// <param name="propertyId">One of the <see cref="AutomationPropertyIds"/> members.</param>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New value.</param>
        public virtual void RaiseUIAutomationPropertyChangedEvent(AutomationPropertyIds propertyId, object oldValue, object newValue)
        {
            Utilities.RaiseAutomationPropertyChangedEvent(this.Provider, propertyId, oldValue, newValue);
        }
        #endregion // RaiseUIAutomationPropertyChangedEvent

        #region RefreshCustomProperties
        /// <summary>
        /// If an implementation uses a CustomProperties object to provide
        /// a value for the ItemStatus property, and the CustomProperties definition
        /// changes as needed by the stub, it should override this method to
        /// update the <paramref name="customProperties"/> as necessary
        /// so that it will reflect the current state of the object for which
        /// the control provider has been created.
        /// </summary>
        protected virtual void RefreshCustomProperties(CustomProperties customProperties)
        {
        }
        #endregion // RefreshCustomProperties

        #region CreateProviderInstance
        /// <summary>
        /// Creates an instance of FragmentUIAProviderProxy. Inheritors can
        /// override this method to create a derivative of FragmentUIAProviderProxy
        /// that provides additional features instead of using the base class proxy.
        /// </summary>
        protected virtual IRawElementProviderFragment CreateProviderInstance()
        {
            return new FragmentUIAProviderProxy(this);
        }
        #endregion // CreateProviderInstance

        #region GetIsContentElement
        /// <summary>
        /// Called to return the IsContentElement property.
        /// </summary>
        /// <returns>Boolean.</returns>
        protected virtual bool GetIsContentElement()
        {
            return true;
        }
        #endregion // GetIsContentElement

        #region GetIsControlElement
        /// <summary>
        /// Called to return the IsControlElement property.
        /// </summary>
        /// <returns>Boolean.</returns>
        protected virtual bool GetIsControlElement()
        {
            return true;
        }
        #endregion // GetIsControlElement

        #region GetPatternProvider
        internal object GetPatternProvider(int patternId)
        {
            // The id is checked against the enum first, so a raw pattern id that has no named
            // member gives null instead of an undefined enum value.
            if (Enum.IsDefined(typeof(AutomationPatternIds), patternId))
                return this.GetPatternProvider((AutomationPatternIds)patternId);

            return null;
        }public virtual object GetPatternProvider(AutomationPatternIds patternId)
        {
            Type interfaceType = Utilities.GetInterfaceType(patternId);

            // Null is returned if no interface type is known for the pattern, or if this type does
            // not implement it.
            if      (interfaceType != null && interfaceType.IsAssignableFrom(this.GetType()))
                return this;

            return null;
        }
        #endregion // GetPatternProvider

        #region GetPropertyValue
        /// <summary>
        /// Attempts to obtains the value of a property for an AutomationElement.
        /// </summary>
        /// <param name="propertyId">A member of <see cref="AutomationPropertyIds"/>.
        /// <br/>Identifier of the property.<br/>Must not be null.</param>
        /// <returns>The value of the property for the provider element fragment.</returns>
        public object GetPropertyValue(AutomationPropertyIds propertyId)
        {
            // Every case that breaks instead of returning, and every property id that is not
            // listed, ends in null, which a UI Automation client reads as "not supported" for that
            // element.
            switch (propertyId)
            {
                case AutomationPropertyIds.ControlTypePropertyId: 
                    ControlType type = this.GetControlType();
                    return type.Id;
                case AutomationPropertyIds.LocalizedControlTypePropertyId: 
                    return this.GetLocalizedControlTypeResolved();

                case AutomationPropertyIds.NamePropertyId: 
                    // Mnemonic markers are taken out of the name, so an ampersand used to
                    // underline an access key is not read out as part of the name.
                    return Infragistics.Win.Utilities.StripMnemonics(this.GetNameResolved());

                case AutomationPropertyIds.AcceleratorKeyPropertyId:
                    return this.GetAcceleratorKey();
                case AutomationPropertyIds.AccessKeyPropertyId: 
                    return this.GetAccessKey();
                case AutomationPropertyIds.HasKeyboardFocusPropertyId:
                    return this.GetHasKeyboardFocus();
                case AutomationPropertyIds.IsKeyboardFocusablePropertyId:
                    return this.GetIsKeyboardFocusable();
                case AutomationPropertyIds.IsEnabledPropertyId: 
                    return this.GetIsEnabled();
                case AutomationPropertyIds.AutomationIdPropertyId: 
                    return this.GetAutomationId();
                case AutomationPropertyIds.ClassNamePropertyId: 
                    return this.GetClassName();
                case AutomationPropertyIds.HelpTextPropertyId: 
                    return this.GetHelpTextResolved();
                case AutomationPropertyIds.ClickablePointPropertyId:
                    // When the point is not supported, the -1,-1 placeholder is never returned;
                    // the property counts as unsupported instead.
                    System.Windows.Point retVal;
                    bool isSupported = this.GetClickablePointInScreenCoords(out retVal);
                    if (isSupported)
                        return retVal;
                    else
                        break;
                case AutomationPropertyIds.ItemTypePropertyId: 
                    break;
                case AutomationPropertyIds.IsControlElementPropertyId:
                    return this.GetIsControlElement();
                case AutomationPropertyIds.IsContentElementPropertyId:
                    return this.GetIsContentElement();
                case AutomationPropertyIds.IsPasswordPropertyId:
                    return this.GetIsPassword();
                case AutomationPropertyIds.IsOffscreenPropertyId:
                    // When the offscreen state is not supported, the out value is thrown away and
                    // null is returned instead of false.
                    bool isOffScreen;
                    isSupported = this.GetIsOffscreen(out isOffScreen);
                    if ( isSupported ) 
                        return isOffScreen;
                    else 
                        break;

                case AutomationPropertyIds.OrientationPropertyId: 
                    return this.GetOrientation();

                // The framework id is fixed for every stub, whatever control sits behind it.
                case AutomationPropertyIds.FrameworkIdPropertyId: 
                    return "WinForm";

                case AutomationPropertyIds.ItemStatusPropertyId: 
                    return this.GetItemStatus();

                case AutomationPropertyIds.IsMultipleViewPatternAvailablePropertyId: 
                    break;
                case AutomationPropertyIds.IsWindowPatternAvailablePropertyId: 
                    break;

                case AutomationPropertyIds.ValuePatternValuePropertyId:
                case AutomationPropertyIds.ValuePatternIsReadOnlyPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.ValuePatternId, propertyId);

                case AutomationPropertyIds.RangeValuePatternValuePropertyId:
                case AutomationPropertyIds.RangeValuePatternIsReadOnlyPropertyId:
                case AutomationPropertyIds.RangeValuePatternMinimumPropertyId:
                case AutomationPropertyIds.RangeValuePatternMaximumPropertyId:
                case AutomationPropertyIds.RangeValuePatternLargeChangePropertyId:
                case AutomationPropertyIds.RangeValuePatternSmallChangePropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.RangeValuePatternId, propertyId);

                case AutomationPropertyIds.ScrollPatternHorizontalScrollPercentPropertyId:
                case AutomationPropertyIds.ScrollPatternHorizontalViewSizePropertyId:
                case AutomationPropertyIds.ScrollPatternVerticalScrollPercentPropertyId:
                case AutomationPropertyIds.ScrollPatternVerticalViewSizePropertyId:
                case AutomationPropertyIds.ScrollPatternHorizontallyScrollablePropertyId:
                case AutomationPropertyIds.ScrollPatternVerticallyScrollablePropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.ScrollPatternId, propertyId);

                case AutomationPropertyIds.SelectionPatternSelectionPropertyId:
                case AutomationPropertyIds.SelectionPatternCanSelectMultiplePropertyId:
                case AutomationPropertyIds.SelectionPatternIsSelectionRequiredPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.SelectionPatternId, propertyId);

                case AutomationPropertyIds.GridPatternRowCountPropertyId:
                case AutomationPropertyIds.GridPatternColumnCountPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.GridPatternId, propertyId);

                case AutomationPropertyIds.GridItemPatternRowPropertyId:
                case AutomationPropertyIds.GridItemPatternColumnPropertyId:
                case AutomationPropertyIds.GridItemPatternRowSpanPropertyId:
                case AutomationPropertyIds.GridItemPatternColumnSpanPropertyId:
                case AutomationPropertyIds.GridItemPatternContainingGridPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.GridItemPatternId, propertyId);

                case AutomationPropertyIds.DockPatternDockPositionPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.DockPatternId, propertyId);

                case AutomationPropertyIds.ExpandCollapsePatternExpandCollapseStatePropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.ExpandCollapsePatternId, propertyId);

                case AutomationPropertyIds.MultipleViewPatternCurrentViewPropertyId:
                case AutomationPropertyIds.MultipleViewPatternSupportedViewsPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.MultipleViewPatternId, propertyId);

                case AutomationPropertyIds.WindowPatternMaximizablePropertyId:
                case AutomationPropertyIds.WindowPatternMinimizablePropertyId:
                case AutomationPropertyIds.WindowPatternWindowVisualStatePropertyId:
                case AutomationPropertyIds.WindowPatternWindowInteractionStatePropertyId:
                case AutomationPropertyIds.WindowPatternIsModalPropertyId:
                case AutomationPropertyIds.WindowPatternIsTopmostPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.WindowPatternId, propertyId);

                case AutomationPropertyIds.SelectionItemPatternIsSelectedPropertyId:
                case AutomationPropertyIds.SelectionItemPatternSelectionContainerPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.SelectionItemPatternId, propertyId);

                case AutomationPropertyIds.TablePatternRowHeadersPropertyId:
                case AutomationPropertyIds.TablePatternColumnHeadersPropertyId:
                case AutomationPropertyIds.TablePatternRowOrColumnMajorPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.TablePatternId, propertyId);

                case AutomationPropertyIds.TableItemPatternRowHeaderItemsPropertyId:
                case AutomationPropertyIds.TableItemPatternColumnHeaderItemsPropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.TableItemPatternId, propertyId);

                case AutomationPropertyIds.TogglePatternToggleStatePropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.TogglePatternId, propertyId);

                case AutomationPropertyIds.TransformPatternCanMovePropertyId:
                case AutomationPropertyIds.TransformPatternCanResizePropertyId:
                case AutomationPropertyIds.TransformPatternCanRotatePropertyId:
                    return this.QueryPatternProperty(AutomationPatternIds.TransformPatternId, propertyId);
            }
            return null;
        }
        #endregion // GetPropertyValue

        #region GetHostRawElementProvider
        /// <summary>
        /// Called from the FragmentUIAProviderProxy's HostRawElementProvider property implementation.
        /// </summary>
        /// <returns><see cref="IRawElementProviderSimple"/></returns>
        public IRawElementProviderSimple GetHostRawElementProvider()
        {
            // A stub with no window handle has no host provider. An override that returns a handle
            // lets UI Automation add the properties of that window to this element.
            IntPtr hwnd = this.GetWindowHandle();

            if (hwnd != IntPtr.Zero)
            {
                IRawElementProviderSimple hostProvider = AutomationInteropProvider.HostProviderFromHandle(hwnd);

                return hostProvider;
            }

            return null;
        }
        #endregion // GetHostRawElementProvider

        #region GetProviderOptions
        /// <summary>
        /// Called from the FragmentUIAProviderProxy's ProviderOptions property implementation.
        /// </summary>
        /// <returns><see cref="ProviderOptions"/></returns>
        internal ProviderOptions GetProviderOptions()
        {
            // The options are fixed. UseComThreading has UI Automation make its calls on the COM
            // thread of the provider, so each call is marshalled instead of running on any worker
            // thread.
            return ProviderOptions.ServerSideProvider | ProviderOptions.UseComThreading;
        }
        #endregion // GetProviderOptions

        #region IRawElementProviderFragment implementation
        #region GetFirstChild
        /// <summary>
        /// Called to return the first child of the element's stub.
        /// </summary>
        /// <returns>IRawElementProviderFragment</returns>
        public virtual IRawElementProviderFragment GetFirstChild()
        {
            List<FragmentUIAProviderStub> children = this.GetOrderedChildStubList();
            if (null != children)
            {
                // The first non-null child is used. A delegating child with no children of its own
                // is passed over, so the search goes on to the next entry instead of returning an
                // empty wrapper.
                for (int i = 0; i < children.Count; i++)
                {
                    FragmentUIAProviderStub firstChild = children[i];

                    if (null != firstChild)
                    {
                        // if we've got a stub that is itself delegating its child
                        // navigation to another provider, then we want to use its
                        // first or last child, depending on the way we're navigating.
                        if (firstChild.IsDelegatingProvider)
                        {
                            IRawElementProviderFragment firstOrLast = firstChild.Provider.Navigate(NavigateDirection.FirstChild);

                            if (null == firstOrLast)
                                continue;

                            return firstOrLast;
                        }

                        return firstChild.Provider;
                    }
                }
            }

            return null;
        }
        #endregion // GetFirstChild

        #region GetLastChild
        /// <summary>
        /// Called to return the last child of the element's stub.
        /// </summary>
        public virtual IRawElementProviderFragment GetLastChild()
        {
            List<FragmentUIAProviderStub> children = this.GetOrderedChildStubList();
            if (null != children)
            {
                // The search runs from the end and is the mirror of GetFirstChild, so a delegating
                // child is entered from its last child.
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    FragmentUIAProviderStub lastChild = children[i];

                    if (null != lastChild)
                    {
                        // if we've got a stub that is itself delegating its child
                        // navigation to another provider, then we want to use its
                        // first or last child, depending on the way we're navigating.
                        if (lastChild.IsDelegatingProvider)
                        {
                            IRawElementProviderFragment firstOrLast = lastChild.Provider.Navigate(NavigateDirection.LastChild);

                            if (null == firstOrLast)
                                continue;

                            return firstOrLast;
                        }

                        return lastChild.Provider;
                    }
                }
            }

            return null;
        }
        #endregion // GetLastChild

        #region GetNextSibling
        /// <summary>
        /// Called to return the next sibling of the element's stub.
        /// </summary>
        /// <returns>IRawElementProviderFragment.</returns>
        /// <remarks>Calls the <xref href="Infragistics.Win.UIAutomation.Stubs.FragmentUIAProviderStub.NavigateChildren(Infragistics.Win.UIAutomation.Stubs.FragmentUIAProviderStub,System.Boolean)"/></remarks>
        public IRawElementProviderFragment GetNextSibling()
        {
            // A stub without a parent stub has no siblings.
            FragmentUIAProviderStub parentStub = this.GetParentStub();

            if (null != parentStub)
                return parentStub.NavigateChildren(this, true);

            return null;
        }
        #endregion // GetNextSibling

        #region GetPreviousSibling
        /// <summary>
        /// Called to return the previous sibling of the element's stub.
        /// </summary>
        /// <returns>IRawElementProviderFragment.</returns>
        /// <remarks>Calls the <xref href="Infragistics.Win.UIAutomation.Stubs.FragmentUIAProviderStub.NavigateChildren(Infragistics.Win.UIAutomation.Stubs.FragmentUIAProviderStub,System.Boolean)"/></remarks>
        public IRawElementProviderFragment GetPreviousSibling()
        {
            FragmentUIAProviderStub parentStub = this.GetParentStub();

            if (null != parentStub)
                return parentStub.NavigateChildren(this, false);

            return null;
        }
        #endregion // GetPreviousSibling

        #region GetRuntimeId
        internal int[] GetRuntimeId()
        {
            // A fragment root returns null here; a UI Automation root takes its runtime id from
            // its host window. Every other stub gets an id once and keeps it, because clients
            // compare runtime ids to tell whether two references are the same element.
            if (this is FragmentRootUIAProviderStub)
                return null;
            else if (this.runtimeId == null)
            {
                // AppendRuntimeId tells UI Automation to put the window-based id of the host in
                // front, so the generated number only has to be unique inside this process, not
                // across the system.
                this.runtimeId = new int[] { AutomationInteropProvider.AppendRuntimeId, Utilities.GenerateNextRuntimeId() };
            }

            return this.runtimeId;
        }
        #endregion // GetRuntimeId

        #region GetBoundingRect
        internal Rect GetBoundingRect()
        {
            return Utilities.RectFromRectangle(this.GetBoundingRectangle());
        }
        #endregion //GetBoundingRect

        #region GetEmbeddedFragmentRoots
        /// <summary>
        /// Virtual method for implementation and inheritance. Allows you to set the value that
        /// appears to be returned from calls to IRawElementProviderFragment.GetEmbeddedFragmentRoots.
        /// </summary>
        /// <returns>Array of IRawElementProviderFragment objects. null by default.</returns>
        public virtual IRawElementProviderFragment[] GetEmbeddedFragmentRoots()
        {
            return null;
        }
        #endregion // GetEmbeddedFragmentRoots

        #region SetFocus
        /// <summary>
        /// Called to set the focus to the corresponding object.
        /// </summary>
        public virtual void SetFocus()
        {
        }
        #endregion // SetFocus

        #region Navigate
        /// <summary>
        /// Called to navigate in the specified direction.
        /// </summary>
        /// <param name="direction"><see cref="NavigateDirection"/></param>
        /// <returns>Stub or the provider of a stub.</returns>
        public IRawElementProviderFragment Navigate(NavigateDirection direction)
        {
            IRawElementProviderFragment retVal = null;

            switch (direction)
            {
                case NavigateDirection.Parent:
                    retVal = this.GetParent();
                    break;
                case NavigateDirection.NextSibling:
                    retVal = this.GetNextSibling();
                    break;
                case NavigateDirection.PreviousSibling:
                    retVal = this.GetPreviousSibling();
                    break;
                case NavigateDirection.FirstChild:
                    retVal = this.GetFirstChild();
                    break;
                case NavigateDirection.LastChild:
                    retVal = this.GetLastChild();
                    break;
            }

            FragmentUIAProviderProxy proxy = retVal as FragmentUIAProviderProxy;

            // Sibling results get extra handling: a null sibling inside a delegating parent
            // continues the walk at the parent's level, and a delegating sibling is entered from
            // its near end (FirstChild when moving forward, LastChild when moving back), so its
            // own wrapper never appears in the tree.
            if (NavigateDirection.PreviousSibling == direction || NavigateDirection.NextSibling == direction)
            {
                if (null == proxy)
                {
                    // With no sibling found here, a delegating parent is asked for its own
                    // sibling, so navigation moves past the end of the delegated group to the next
                    // element at the parent's level.
                    FragmentUIAProviderStub parent = this.GetParentStub();

                    if (null != parent && parent.IsDelegatingProvider)
                        return parent.Navigate(direction);
                }
                else if (proxy.IsDelegatingProvider)
                {
                    return proxy.Navigate(direction == NavigateDirection.NextSibling ? NavigateDirection.FirstChild : NavigateDirection.LastChild);
                }
            }
            else if (null != proxy && proxy.IsDelegatingProvider)
            {
                return retVal.Navigate(direction);
            }

            return retVal;
        }
        #endregion // Navigate

        #region GetBoundingRectangle  (was IRawElementProviderFragment.BoundingRectangle property)
        /// <summary>
        /// Implemented by an inheritor to return the BoundingRectangle for the stub.
        /// This BoundingRectangle will be returned by the GetBoundingRect method of an implementation
        /// of IRawElementProviderFragment created by this stub.
        /// </summary>
        /// <returns>.NET Rectangle</returns>
        /// <remarks>You must translate the valueto Point and then convert to System.Windows.Rect</remarks>
        public abstract Rectangle GetBoundingRectangle();
        #endregion // GetBoundingRectangle

        #region GetFragmentRoot  (was IRawElementProviderFragment.FragmentRoot)
        /// <summary>
        /// Implemented by an inheritor to return the FragmentRoot for the stub.
        /// </summary>
        /// <returns><see cref="IRawElementProviderFragmentRoot"/></returns>
        public abstract IRawElementProviderFragmentRoot GetFragmentRoot();
        #endregion // GetFragmentRoot

        #region GetParent  (was IRawElementProviderFragment.Parent)
        /// <summary>
        /// Implemented by an inheritor to return the parent Provider
        /// associated with the stub.
        /// </summary>
        /// <returns>IRawElementProviderFragment</returns>
        /// <remarks>Use Context in inherited Stub to get object and its parent object.</remarks>
        public abstract IRawElementProviderFragment GetParent();
        #endregion // GetParent
        #endregion // IRawElementProviderFragment implementation

        #region Abstract and virtual method declarations
        /// <summary>
        /// Implemented by an inheritor to return the associated ControlType.
        /// </summary>
        /// <returns>ControlType. <see cref="System.Windows.Automation.ControlType"/></returns>
        public abstract ControlType GetControlType();
        /// <summary>
        /// Implemented by an inheritor to return the IsEnabled property.
        /// </summary>
        /// <returns>Boolean. If true, the element is enabled.</returns>
        protected abstract bool GetIsEnabled();
        /// <summary>
        /// Implemented by an inheritor to return the IsKeyboardFocusable property.
        /// </summary>
        /// <returns>Boolean. If true, the element can have the kayboard focus.</returns>
        protected abstract bool GetIsKeyboardFocusable();
        /// <summary>
        /// Implemented by an inheritor to return the control used for marshalling.
        /// </summary>
        /// <returns>Control.</returns>
        protected abstract Control GetMarshallingControl();
        #endregion // Abstract and virtual method declarations


    }

    /// <summary>
    /// A stub where its Context has a parent.
    /// </summary>
    public abstract class FragmentUIAProviderStubWithParent : FragmentUIAProviderStub
    {
        private FragmentUIAProviderStub parentStub;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="parentStub"></param>
        protected FragmentUIAProviderStubWithParent(object context, FragmentUIAProviderStub parentStub) : base(context) 
        {
            this.Initialize(parentStub);
        }

        /// <summary>
        /// Kept apart from the constructor so that code in this assembly can point an existing stub
        /// at a different parent.
        /// </summary>
        internal void Initialize(FragmentUIAProviderStub parentStub)
        {
            this.parentStub = parentStub;
        }

        /// <summary>
        /// Called to return the stub's parent stub as provided in the constructor.
        /// </summary>
        /// <returns>FragmentUIAProviderStub.</returns>
        protected internal override FragmentUIAProviderStub GetParentStub()
        {
            return this.parentStub;
        }

        /// <summary>
        /// Called to return the parent of the stub, which is the
        /// provider on the given parent stub.
        /// </summary>
        /// <returns>IRawElementProviderFragment</returns>
        public override IRawElementProviderFragment GetParent()
        {
            // The parent stub is assumed to be set. A null parent stub throws here, while
            // GetParentStub only returns null.
            return this.parentStub.Provider;
        }
    }
}
