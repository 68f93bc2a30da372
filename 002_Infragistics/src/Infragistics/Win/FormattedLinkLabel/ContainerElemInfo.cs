/*
 * Recycles a container element's existing child UI elements while layout rebuilds its children.
 * The constructor moves all current children into a private array and empties the container, so
 * anything not handed back out is detached. Section and block elements are requested by type and
 * node through ExtractOldElem, which returns a matching old element or null so the caller creates
 * a new one. Text elements are always created fresh. DisposeUnusedElems must run last, disposing
 * whatever was never reused.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// Helper class for <see cref="LayoutManager.LayoutNode"/>
	/// </summary>
	internal class ContainerElemInfo
	{        
		#region Private Members

		// read-only
		private UIElement   containerElem;
        /// <summary>
        /// Pool of old children in reversed order, or null when the container had no children;
        /// entries past lastValidElem are spent.
        /// </summary>
        private UIElement[] reuseElemsList;

        /// <summary>
        /// Index of the last slot still in play, or -1 when nothing is left to reuse; it shrinks by
        /// one per extracted element.
        /// </summary>
        private int lastValidElem;
        
		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
        internal ContainerElemInfo(UIElement containerElem)
		{
            if (containerElem == null)
                throw new System.ArgumentNullException();

            this.containerElem = containerElem;

            // extract the child element list
            if (containerElem.HasChildElements)
            {
                // Copying and then clearing detaches every child, so an element the layout does
                // not reclaim stays out of the container.
                this.reuseElemsList = new UIElement[containerElem.ChildElements.Count];
                containerElem.ChildElements.CopyTo(reuseElemsList, 0);
                containerElem.ChildElements.Clear();

                // Note this isn't really neccessary so much as my preference, but we reverse
                // the order of the elements to that we search the oldest created first.
                Array.Reverse(reuseElemsList);
            }
            else
                this.reuseElemsList = null;

            // For three children, lastValidElem starts at 2; with none it is -1, so the loop in
            // ExtractOldElem never runs.
            this.lastValidElem = this.reuseElemsList != null ? 
                                 this.reuseElemsList.Length-1 : 
                                 -1;
		}

		#endregion Constructor

        #region Properties
        internal UIElement ContainerElem
        {
            get { return this.containerElem; }
        }
        #endregion //Properties
        
        #region Methods
        #region Internal Methods

        #region ExtractOldElem
        // accept any element type as well as an optional context param
        internal UIElement ExtractOldElem(System.Type type, object elemContext)
        {
            UIElement[] elemList = this.reuseElemsList;
            if (elemList != null)
            {
                // Scans downward from lastValidElem, so after the reversal the original first
                // child is tried first.
                for (int i = this.lastValidElem; i >= 0; i--)
                {
                    UIElement elem = elemList[i];

                    if (elem == null || 
                        elem.GetType() != type)
                        continue;

                    // A null context accepts any element of the exact type; otherwise the
                    // element's context must equal the one given.
                    if (elemContext == null ||
                        elem.GetContext() == elemContext)
                    {
                        // Fills the found slot with the last live entry and retires the last slot,
                        // keeping all live entries at or below lastValidElem. Example: [a,b,c]
                        // with lastValidElem 2, taking a at index 0 gives [c,b,null] and
                        // lastValidElem 1.
                        if (this.lastValidElem != i)
                            elemList[i] = elemList[this.lastValidElem];
						
                        elemList[this.lastValidElem] = null;
                        this.lastValidElem--;

                        return elem;
                    }
                }
            }

            return null;
        }
        #endregion ExtractOldElem

        #region Create Element Methods

        internal SectionUIElement CreateSectionElement(NodeBase node)
        {
            // Reuses an old section element only if its context is this node; Initialize runs on
            // both reused and new elements.
            SectionUIElement elem = (SectionUIElement)this.ExtractOldElem(typeof(SectionUIElement), node);

            if (elem == null)
                elem = new SectionUIElement(this.ContainerElem);

            elem.Initialize(node);

            return elem;
        }

        internal BlockUIElement CreateBlockElement(NodeBase node)
        {
            BlockUIElement elem = (BlockUIElement)this.ExtractOldElem(typeof(BlockUIElement), node);

            if (elem == null)
                elem = new BlockUIElement(this.ContainerElem);

            elem.Initialize(node);

            return elem;
        }

        internal TextSectionUIElement CreateTextElement(NodeText node, string text, IMETextStyle imeTextStyle)
        {
			// Text elements bypass the pool, so any old TextSectionUIElement is left for
			// DisposeUnusedElems to dispose.
			TextSectionUIElement elem = new TextSectionUIElement(this.ContainerElem);            
			elem.Initialize(node, text, imeTextStyle);
            return elem;
        }

        #endregion Create Element Methods

        internal void DisposeUnusedElems()
        {
            if (this.reuseElemsList != null)
            {
                // Only slots up to lastValidElem can still hold unreclaimed elements, since each
                // reclaimed one was swapped out past that index.
                for (int i = 0; i <= this.lastValidElem; i++ )
                {
                    UIElement elem = this.reuseElemsList[i];

                    // delete any unused elements
                    if ( elem != null
						&& !(elem is CaretUIElement) // keep the caret element
					)
                        elem.Dispose();
                }
            }

            // With the pool gone, later ExtractOldElem calls return null and the Create methods
            // build new elements.
            this.reuseElemsList = null;
        }

		#endregion Internal Methods
        
		#endregion Methods
	}
}
