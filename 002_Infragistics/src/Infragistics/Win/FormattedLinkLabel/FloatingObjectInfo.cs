/*
 * Tracks a floating block item during layout: the rectangle it occupies, the float type read from
 * its node's style, and a way to shift both the rectangle and the rendered element sideways.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win.FormattedLinkLabel
{
    internal class FloatingObjectInfo
    {
        #region Member Variables

		internal class FloatingObjectBottomComparer : IComparer<FloatingObjectInfo>
		{
			#region IComparer<S> Members
			/// <summary>
			/// Orders by rectangle bottom, smallest value first; a null argument throws.
			/// </summary>
			public int Compare(FloatingObjectInfo x, FloatingObjectInfo y)
			{
				int  left = x.rect.Bottom;
				return left.CompareTo(y.rect.Bottom);
			}
		#endregion Compare
		}

        /// <summary>
        /// Starts empty; layout code writes it directly since it is an internal field.
        /// </summary>
        internal Rectangle rect = Rectangle.Empty;
        private BlockItem item;
        private FloatType floatType;
        #endregion Member Variables

        #region Constructor
        
		internal FloatingObjectInfo(BlockItem item)
        {
            this.item = item;

            // The float type is fixed at construction; nodes without a style get FloatType.None.
            this.floatType = item.Node.HasStyle ? item.Node.Style.FloatType : FloatType.None;
        }
        #endregion //Constructor

        #region Properties

        #region FloatTyle
        internal FloatType FloatTyle
        {
            get { return this.floatType; } }
        #endregion //FloatTyle

        #region Item
        internal BlockItem Item
        {
            get { return this.item; }
        }
        #endregion //Item

        #endregion //Properties

        #region Methods

        #region OffsetHorizontally
        
		internal void OffsetHorizontally(int delta)
        {
            // Moves the stored rectangle and, when the item already has a UI element, that element
            // by the same delta so the two stay aligned.
            this.rect.X += delta;

            if (this.item.Elem != null)
                this.item.Elem.Offset(delta, 0, true);
        }
        
		#endregion //OffsetHorizontally
        
		#endregion //Methods
    }
}
