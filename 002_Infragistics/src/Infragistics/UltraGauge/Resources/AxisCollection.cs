/*
 * Strongly typed collection of Axis objects layered over GaugeCollectionBase. Every member casts
 * or forwards to the base class, so adding, indexing and key lookup all use the same underlying
 * storage. The class attribute names the design-time editor used to edit the collection.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;

using Infragistics.UltraGauge.Resources.Editor;
using Infragistics.UltraGauge.Resources;
using Infragistics.UltraGauge.Shared;

namespace Infragistics.UltraGauge.Resources
{
    #region AxisCollection Class

    [
    Editor( "Infragistics.UltraGauge.Resources.Editor.ScaleCollectionEditor, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
    ]
    public class AxisCollection : GaugeCollectionBase
    {
        #region Constructors

        /// <summary>
        /// Chains to the protected constructor with a null gauge component.
        /// </summary>
        public AxisCollection( ) : this( null )
        {
        }

		internal protected AxisCollection( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
		{
		}

        #endregion // Constructors
	
		#region Add
		
		public virtual int Add( Axis axis )
		{
			// Returns whatever the base AddItem returns; the axis is not checked or cast here.
			return this.AddItem( axis );
		}
		
		#endregion // Add

        #region Indexers

        public new Axis this[ int index ]
        {
            get 
            { 
                // The 'as' cast makes the getter return null when the stored item at this index is
                // not an Axis.
                return this.GetItem( index ) as Axis;
            }
            set 
            { 
                this.SetItem( index, value );
            }
        }

        #endregion // Indexers

        #region FromKey

		/// <summary>
		/// Returns the instance from the collection for the specified key
		/// </summary>
		/// <param name="key">The key</param>
		/// <returns>Returns the instance from the collection for the specified key</returns>
        public virtual Axis FromKey( String key )
        {
            // Returns null when the base lookup finds nothing or finds an item that is not an
            // Axis.
            return base.FromKey( key ) as Axis;
        }

        #endregion // FromKey
    }

    #endregion // AxisCollection Class

}
