using System;

namespace Infragistics.Shared
{
    /// <summary>
    /// This attribute is applied to classes to add Tabs to the Properties Page.  Multiple instances 
    /// of this attribute may be applied to the same class.  The name of the tab may specified as may 
    /// the control type to use.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    internal sealed class UltraPropertyPageAttribute : Infragistics.Win.UltraWinPropertyPageControls.UltraPropertyPageAttribute
    {
        #region Constructors

        /// <summary>
        /// Creates a property page tab using the given control type.
        /// </summary>
        /// <param name="tabCaption">Title for the Tab.</param>
        /// <param name="ultraPropControlType">The Infragistics control type to use for the tab.</param>
        public UltraPropertyPageAttribute(System.String tabCaption, Type ultraPropControlType) :
            base(tabCaption, ultraPropControlType)
        {
        }

        /// <summary>
        /// Creates a property page tab using the given control type name.
        /// </summary>
        /// <param name="tabCaption">Title for the Tab.</param>
        /// <param name="ultraPropControlType">The Infragistics control type to use for the tab.</param>
        public UltraPropertyPageAttribute(System.String tabCaption, System.String ultraPropControlType) :
            base(tabCaption, ultraPropControlType)
        {
        }
        #endregion Constructors
        #region Properties
        /// <summary>
        /// Gets the title for the page.
        /// </summary>
        public override System.String TabCaption
        {
            // The base value is treated as a resource key, not display text, so each read resolves
            // the caption afresh rather than caching it; a key with no resource entry depends on
            // how the lookup handles misses.
            get
            {
                // Passing a null culture leaves the choice of culture to the resource lookup
                // instead of fixing one here, and the uncustomized form skips any customized
                // strings for the caption.
                return SRGeneratedResources.GetUncustomizedString((System.Globalization.CultureInfo)null, base.TabCaption);
            }
        }
        #endregion Properties
    }
}
