using System;
using Infragistics.Win;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A collection of GaugeRange objects to represent a set of arcs appearing on the scale.
	/// </summary>
	[Editor( "Infragistics.UltraGauge.Resources.Editor.LinearGaugeRangeCollectionEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
	public class LinearGaugeRangeCollection:GaugeRangeCollection
	{
		#region Constructor
		/// <summary>
		/// Constructor.
		/// Creates an instance of the <see cref="LinearGaugeRangeCollection"/> class.
		/// </summary>
		public LinearGaugeRangeCollection()
			: this( null )
		{
		}

        /// <summary>
		/// Constructor.
		/// Creates an instance of the <see cref="LinearGaugeRangeCollection"/> class.
		/// </summary>
        protected internal LinearGaugeRangeCollection( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
        {
        }

		#endregion // Constructor

		#region Public Method/Property
		/// <summary>
		/// Adds a range.
		/// </summary>
		/// <param name="range">The range to be added. </param>
		public virtual int Add( LinearGaugeRange range )
		{
			// Routed through AddItem so the range gets this collection's scale.
			return this.AddItem( range );
		}

		/// <summary>
		/// Adds a GaugeCollection in this collection.
		/// </summary>
		/// <param name="obj">GaugeCollectionObject to be added</param>
		/// <returns>The index the object is added at.</returns>
		protected override int AddItem( GaugeCollectionObject obj )
		{
			LinearGaugeRange range = obj as LinearGaugeRange;

			// Items that are not linear ranges are added without a scale.
			if ( null != range )
				range.SetScale( this.Scale );

			return base.AddItem( obj );
		}

		/// <summary>
		/// Provides strongly-typed access to items in the collection
		/// </summary>
		public new LinearGaugeRange this[int index]
		{
			get
			{
				return this.GetItem( index ) as LinearGaugeRange;
			}

			set
			{
				this.SetItem(index, value);
			}
		}


		/// <summary>
		/// Returns back the LinearGaugeScale associated with this collection. If it couldn't determine the scale, it will return null.
		/// </summary>
		[Browsable( false )]
		public virtual LinearGaugeScale Scale
		{
			get
			{
				return this._Scale;
			}
		}

		/// <summary>
		/// This also repoints ranges already in the collection, so ranges added before the scale
		/// was known pick it up.
		/// </summary>
		internal void SetScale( LinearGaugeScale scale )
		{
			this._Scale = scale;

			foreach ( LinearGaugeRange range in this )
				range.SetScale( scale );
		}


		#region Implementation

		/// <summary>
		/// Returns a gauge collection object with the specified KEY value from the collection or null if the object woudn't be found.
		/// </summary>
		/// <param name="key">The KEY value by which to retrieve the GaugeCollectionObject</param>
		/// <returns>GaugeCollectionObject with the specified key</returns>
		public new virtual LinearGaugeRange FromKey( string key )
		{
			return base.FromKey( key ) as LinearGaugeRange;
		}

		#endregion // Implementation

		private LinearGaugeScale _Scale;

		#endregion // Public Method/Property
	}
}
