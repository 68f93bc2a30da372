/*
 * Holds the GridPaletteRow objects of a palette and fills in the few pieces that
 * GridPaletteCollectionBase leaves to it: the factory for new rows, the enum value that names this
 * collection, and constructors and serialization that pass straight through to the base.
 */
#region Usings

using System;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Shared.Serialization;

#endregion // Usings

namespace Infragistics.Win.UltraColorPalette
{
    /// <summary>
    /// Collection of <see cref="GridPaletteRow"/> objects.
    /// </summary>
    [Serializable()]
    public class GridPaletteRowsCollection : GridPaletteCollectionBase<GridPaletteRow>
    {
        #region Base Class Overrides

       #region CreateNewItem

        /// <summary>
        /// The new row has no colors list yet, and VerifyColors does nothing until the row has a
        /// PaletteInfo; once it has one, any missing cells are padded with red up to the palette's
        /// column count.
        /// </summary>
        internal override GridPaletteRow CreateNewItem()
        {
            return new GridPaletteRow();
        }
        #endregion // CreateNewItem
        #region PropertyId

        /// <summary>
        /// Returns the <see cref="PaletteInfoPropertyIds"/>
        /// </summary>
        protected override Enum PropertyId
        {
            // Identifies this collection as the rows collection, as opposed to a columns
            // collection of the same base type.
            get { return PaletteInfoPropertyIds.RowsCollection; }
        }
 
        #endregion //PropertyId

        #endregion //Base Class Overrides

        #region Constructor

        /// <summary>
        /// Both arguments go straight to the base constructor; this type adds no state of its own.
        /// </summary>
        internal GridPaletteRowsCollection(int initialCapacity, UltraPaletteInfo paletteInfo) : base(initialCapacity, paletteInfo) { }
        #endregion // Constructor

        #region Serialization

        /// <summary>
        /// Used for deserialization
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">Streaming context</param>
        public GridPaletteRowsCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// [Undocumented]
        /// </summary>
        /// <param name="info">[Undocumented]</param>
        /// <param name="context">[Undocumented]</param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes only what the base writes, since this collection has no fields of its own to
            // add.
            base.GetObjectData(info, context);
        }

        #endregion // Serialization
    }
}
