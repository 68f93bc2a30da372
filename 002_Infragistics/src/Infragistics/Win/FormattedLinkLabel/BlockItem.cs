/*
 * Block-level layout item that only forwards its node, size and item info to ItemBase.
 */
using System;
using System.Drawing;

namespace Infragistics.Win.FormattedLinkLabel
{    
	internal class BlockItem : ItemBase
	{
        #region Constructor
        internal BlockItem(NodeBase node, Size size, Object itemInfo)
            : base(node, size, itemInfo)
        {
        }
        #endregion Constructor
    }
}
