using Infragistics.Win.UltraWinGauge;
using System;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Represents a strongly typed collection of Gauge items.
	/// </summary>
	/// <remarks><p class="body">The <b>GaugeCollection</b> class provides a strongly typed collection of Gauge objects.  This class stores references to the objects added to it.  As a result, changes to the objects are reflected in the referenced object in the collection as well.  This collection extends from <b>GaugeCollectionBase</b> which provides collection functionality including the ability to access items by key.</p>
	/// <p class="body">The items in the collection are of type <b>Gauge</b>.</p>
	/// </remarks>
	[Editor("Infragistics.UltraGauge.Resources.Editor.GaugeCollectionEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
	public class GaugeCollection : GaugeCollectionBase
	{
        #region Constructors

        /// <summary>
        /// Creates a new <b>GaugeCollection</b> which stores references to the items in the collection.
        /// </summary>
        /// <remarks><p class="body">The constructor creates a new <b>GaugeCollection</b> which stores references to the items in the collection.  As a result, changes to the items are reflected in the referenced object in the collection as well.</p>
        /// <p class="body">The generic constructor has no parameters</p>
        /// <p class="body">The constructors which take a <b>gaugeComponent</b> are for non-designer support.</p>
        /// <p class="body">The <b>GaugeCollection</b> collection class extends from <b>GaugeCollectionBase</b> which provides base collection functionality including the ability to access items by key.</p>
        /// </remarks>
        public GaugeCollection()
            : this(null)
		{
		}

        /// <summary>
        /// Creates a new <b>GaugeCollection</b> which stores references to the items in the collection.
        /// </summary>
        /// <param name="gaugeComponent">The gauge or gauge container to which this collection belongs</param>
        /// <remarks><p class="body">The constructor creates a new <b>GaugeCollection</b> which stores references to the items in the collection.  As a result, changes to the items are reflected in the referenced object in the collection as well.</p>
        /// <p class="body">The generic constructor has no parameters</p>
        /// <p class="body">The constructors which take a <b>gaugeComponent</b> are for non-designer support.</p>
        /// <p class="body">The <b>GaugeCollection</b> collection class extends from <b>GaugeCollectionBase</b> which provides base collection functionality including the ability to access items by key.</p>
        /// </remarks>
        internal protected GaugeCollection(IGaugeComponent gaugeComponent)
            : base(gaugeComponent)
        {
		}

        #endregion //Constructors


        #region AddGauge

        /// <summary>
        /// Adds a Gauge to the collection of gauges.
        /// </summary>
        /// <param name="gauge">Gauge to add</param>
        /// <returns>The index of the newly added gauge</returns>
        public virtual int Add(Gauge gauge)
        {
            // Returns whatever index the base collection assigns; no checks are made here, so a
            // null or a gauge already in the collection is passed straight to the base.
            return this.AddItem(gauge);
        }

        /// <summary>
        /// Create and adds a Radial Gauge to the collection.
        /// </summary>
        /// <returns>The newly created radial gauge.</returns>
        public virtual RadialGauge AddRadialGauge()
        {
            // The new gauge is created before it is added, so the base collection is the one that
            // attaches it to this collection's gauge component.
            RadialGauge radialGauge = new RadialGauge();
            // The index returned by Add is discarded, because callers of this helper want the
            // typed gauge rather than its position.
            this.Add(radialGauge);
            return radialGauge;
        }

        /// <summary>
        /// Create and adds a Linear Gauge to the collection.
        /// </summary>
        /// <returns>The newly created linear gauge.</returns>
        public virtual LinearGauge AddLinearGauge()
        {
            // Same order as the radial case: create the gauge first, then hand it to Add so that
            // any override of Add also runs.
            LinearGauge linearGauge = new LinearGauge();
            this.Add(linearGauge);
            return linearGauge;
        }

        /// <summary>
        /// Create and adds a SegmentedDigit Gauge to the collection.
        /// </summary>
        /// <returns>The newly created segmenteddigit gauge.</returns>
        public virtual SegmentedDigitalGauge AddSegmentedDigitalGauge()
        {
            // Add is virtual, so a subclass that overrides Add also sees gauges created through
            // this helper.
            SegmentedDigitalGauge digitalGauge = new SegmentedDigitalGauge();
            this.Add(digitalGauge);
            return digitalGauge;
        }
        #endregion //AddGauge

        #region Indexer

        /// <summary>
        /// Gets or sets the <b>Gauge</b> at the specified index of the collection.  
        /// </summary>
        /// <param name="index">The item index</param>
        /// <remarks><p class="body">The <b>Gauge</b> collection indexer retrieves the object at the specified index.  The object can also be set, creating a new object or replacing an already existing object.   
        /// </p>
        /// </remarks>
        public Gauge this[int index]
        {
            // The "as" cast yields null rather than throwing when the stored item is not a Gauge.
            get { return this.GetItem(index) as Gauge; }
            // The setter accepts any Gauge, including null, and leaves validation to the base
            // SetItem.
            set { this.SetItem(index, value); }
        }
        #endregion //Indexer

        #region FromKey

        /// <summary>
        /// Returns the <b>Gauge</b> with the specified key.  If the specified key cannot be found a null reference is returned.
        /// </summary>
        /// <param name="key">The Gauge key.</param>
        /// <returns>The <b>UltraGauge</b> with the specified key or a null reference if the specified key cannot be found..</returns>
        /// <remarks><p class="body">The Gauge collection FromKey method retrieves the Gauge with the provided key or returns null if no Gauge object is found.</p>
        /// </remarks>
        public virtual Gauge FromKey(string key)
        {
            // A key match whose item is not a Gauge also comes back as null, because the result
            // goes through an "as" cast.
            return base.FromKey(key) as Gauge;
        }

		#endregion //FromKey
	}


	/// <summary>
	/// Event arguments for GaugeCollection ItemAdded event.
	/// </summary>
	internal class GaugeCollectionItemAddedEventArgs : EventArgs
	{

		#region Private Members

		/// <summary>
		/// Holds the added item for the whole life of the event arguments; it is set once, in the
		/// constructor.
		/// </summary>
		private GaugeCollectionObject _Item = null;

		#endregion //Private Members

		#region Constructor
		internal GaugeCollectionItemAddedEventArgs(GaugeCollectionObject item)
		{
			// The item is stored as given, so a null item gives a null Item property.
			this._Item = item;
		}
		#endregion //Constructor

		#region Properties

		#region Item
		/// <summary>
		/// Returns the new Gauge object that was added.
		/// </summary>
		public virtual GaugeCollectionObject Item
		{
			get
			{
				return this._Item;
			}
		}
		#endregion //Item

		#endregion //Properties
	}
}
