using System;
using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
    #region LinearGaugeMarkerCollection
    /// <summary>
    /// Collection type for elements of type Collection LinearGaugeMarkerCollection.
    /// </summary>
    #region Infragistics Source Cleanup (Region)

    [ Editor("Infragistics.UltraGauge.Resources.Editor.LinearGaugeMarkerCollectionEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)) ]







    #endregion Infragistics Source Cleanup (Region)

    public class LinearGaugeMarkerCollection : GaugeMarkerCollection
    {
        /// <summary>
        /// Every marker in this collection shares this scale, and SetScale keeps them in step.
        /// </summary>
        private LinearGaugeScale                _Scale;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearGaugeMarkerCollection"/> class.
        /// </summary>
        #region Infragistics Source Cleanup (Region)












        #endregion Infragistics Source Cleanup (Region)

        public LinearGaugeMarkerCollection() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearGaugeMarkerCollection"/> class.
        /// </summary>
        #region Infragistics Source Cleanup (Region)












        #endregion Infragistics Source Cleanup (Region)

        protected internal LinearGaugeMarkerCollection(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
        }

        #endregion Constructors

        #region Add

        /// <summary>
        /// Adds a LinearGaugeMarker so it is visible in the gauge
        /// </summary>
        /// <param name="marker">The LinearGaugeMarker to be added</param>
        #region Infragistics Source Cleanup (Region)











        #endregion Infragistics Source Cleanup (Region)

        public virtual int Add(LinearGaugeMarker marker)
        {			
            // Marker adds go through AddItem, which ties the marker to this collection's scale
            // before storing it.
            return this.AddItem(marker);
        }

        /// <summary>
        /// Adds a LinearGaugeNeedle and returns the newly created instance.
        /// </summary>
        /// <returns>The newly created LinearGaugeNeedle</returns>
        #region Infragistics Source Cleanup (Region)











        #endregion Infragistics Source Cleanup (Region)

        public virtual LinearGaugeNeedle AddNeedle()
        {			
            // The new needle gets the scale through Add but no component is passed to it.
            LinearGaugeNeedle marker = new LinearGaugeNeedle();
            this.Add(marker);

            return marker;
        }

        /// <summary>
        /// Adds a LinearGaugeBarMarker and returns the newly created instance.
        /// </summary>
        /// <returns>The newly created LinearGaugeBarMarker</returns>
        #region Infragistics Source Cleanup (Region)











        #endregion Infragistics Source Cleanup (Region)

        public virtual LinearGaugeBarMarker AddBarMarker()
        {	
            LinearGaugeBarMarker marker = new LinearGaugeBarMarker();
            this.Add(marker);

            return marker;
        }

        #endregion Add

        #region Other

        /// <summary>
        /// Add an object to the collection
        /// </summary>
        #region Infragistics Source Cleanup (Region)







        #endregion Infragistics Source Cleanup (Region)

        protected override int AddItem(GaugeCollectionObject obj)
        {
            // Items that are not linear markers are still stored but are not given the scale.
            LinearGaugeMarker marker = obj as LinearGaugeMarker;
            if ( null != marker )
                marker.SetScale(this.Scale);

            // The scale is set before the base add, so the marker already has its scale when the
            // base collection receives it.
            return base.AddItem(obj);
        }

        #endregion Other

        #region Indexer

        /// <summary>
        /// Adds or retrieves an item from the collection at the specified index
        /// </summary>
        #region Infragistics Source Cleanup (Region)

        public LinearGaugeMarker this[int index] 
        { 
            get
            {
                return this.GetItem(index) as LinearGaugeMarker;
            }
            set 
            {
                // Replacing by index bypasses AddItem, so the new marker is given this
                // collection's scale here.
                if ( null != value )
                    value.SetScale(this.Scale);
                this.SetItem( index, value ); 
            }
        }

        #endregion Indexer
        #endregion Infragistics Source Cleanup (Region)

        #region Scale
        /// <summary>
        /// The scale with which the markers in this collection are associated.
        /// </summary>
        #region Infragistics Source Cleanup (Region)











        #endregion Infragistics Source Cleanup (Region)

        [Browsable(false)]
        public virtual LinearGaugeScale Scale
        {
            get { return this._Scale; }
        }

        internal void SetScale(LinearGaugeScale scale)
        {	
            // Markers already present are switched to the new scale, and later adds pick it up in
            // AddItem, so every marker follows the collection.
            this._Scale = scale;
            foreach ( LinearGaugeMarker marker in this )
                marker.SetScale(scale);
        }

        #endregion Scale

        #region FromKey
        /// <summary>
        /// Get an item from the Infragistics Collection using a key as an index
        /// </summary>
        #region Infragistics Source Cleanup (Region)











        #endregion Infragistics Source Cleanup (Region)

        public new virtual LinearGaugeMarker FromKey(string key)
        {
            // A key whose item is not a linear marker yields null, just like a key that is not
            // found.
            return base.FromKey(key) as LinearGaugeMarker;
        }

        #endregion //FromKey
    }
    #endregion // LinearGaugeMarkerCollection
}
