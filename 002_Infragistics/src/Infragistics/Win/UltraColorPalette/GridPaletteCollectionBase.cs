/*
 * Provides the shared list behaviour for grid palette item collections, such as the column
 * collection, plus the nested item base class those items derive from. Add and Insert set the
 * item's parent collection and subscribe the collection to the item's SubObjectPropChanged event,
 * and Remove undoes both. As a result, item changes are re-raised as a change of the collection's
 * PropertyId, and an item can report its own Index and PaletteInfo. Derived collections supply
 * CreateNewItem and PropertyId. Binary serialization writes a Count entry, one entry per item
 * keyed by its index, and the tag. The deserialization constructor adds items back as their
 * entries are met, and the deserialization callback re-hooks item handlers once the whole graph is
 * complete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;


namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// T is constrained to this class's own nested item type, so every item can hold a typed
	/// reference back to a collection of its kind.
	/// </summary>
	[Serializable()]
	public abstract class GridPaletteCollectionBase<T> : SubObjectsCollectionBase, IList, IList<T>, ISerializable, IDeserializationCallback
		where T : GridPaletteCollectionBase<T>.GridPaletteItemBase
	{
		#region Private Members

		/// <summary>
		/// Owner given at construction; items reach it through their PaletteInfo property via the
		/// parent collection.
		/// </summary>
		private UltraPaletteInfo paletteInfo;
		/// <summary>
		/// Reported to the base as InitialCapacity; deserialization raises it to at least the
		/// stored Count.
		/// </summary>
		private int initialCapacity;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="GridPaletteCollectionBase"/> instance.
		/// </summary>
        /// <param name="initialCapacity">The item collection's initial capacity.</param>
        /// <param name="paletteInfo">The parent <see cref="UltraPaletteInfo"/>.</param>
		internal GridPaletteCollectionBase( int initialCapacity, UltraPaletteInfo paletteInfo )
        {
            this.Initialize( initialCapacity, paletteInfo );
        }

		#endregion // Constructor

		#region Base Class Overrides

			#region IsReadOnly (overridden)

		/// <summary>
		///  Palette item collections are always read-only
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override bool IsReadOnly
		{
			get
			{
				// The explicit IList and ICollection<T> IsReadOnly members below report false
				// instead of this value.
				return true;
			}
		}

			#endregion // IsReadOnly (overridden)

            #region InitialCapacity

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
        protected override int InitialCapacity
        {
            get { return this.initialCapacity; }
        }

            #endregion // InitialCapacity

            #region OnSubObjectPropChanged

        /// <summary>
        /// Called when the value of a property in a sub object has changed.
        /// </summary>
        /// <param name="propChange">Property change info</param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // A change from an item of type T is re-raised under this collection's PropertyId with
            // the item's change nested inside, so listeners see one property chain; changes from
            // any other source get the base handling.
            T gridPaletteItemBase = propChange.Source as T;

            if (null != gridPaletteItemBase)
                this.NotifyPropChange(this.PropertyId, propChange);
            else
                base.OnSubObjectPropChanged(propChange);
        }

            #endregion // OnSubObjectPropChanged

		#endregion // Base Class Overrides

        #region Implementation

            #region Initialize

        /// <summary>
        /// Stores the two values and nothing else, so a new collection starts empty.
        /// </summary>
        private void Initialize(int initialCapacity, UltraPaletteInfo paletteInfo)
        {
            this.initialCapacity = initialCapacity;
            this.paletteInfo = paletteInfo;
        }

            #endregion // Initialize

            #region InitializeFrom

        /// <summary>
        /// Initializes this instance from the specified collection.
        /// </summary>
        internal void InitializeFrom(GridPaletteCollectionBase<T> sourceItems)
        {
            // Clearing first makes this a replacement, not a merge; Clear raises one change
            // notification and each Add raises another.
            this.Clear();

            foreach (T sourceItem in sourceItems)
            {
                // Each copy is a fresh item from CreateNewItem, already parented and hooked by Add
                // before its values are copied, so the copied spacings are reported through this
                // collection.
                T clonedItem = this.Add();
                clonedItem.InitializeFrom(sourceItem);
            }
        }

            #endregion // InitializeFrom

            #region OnDeserialization

        /// <summary>
        /// Called after all objects are deserialized.
        /// </summary>
        protected virtual void OnDeserialization()
        {
        }

            #endregion // OnDeserialization

            #region CreateNewItem

        /// <summary>
        /// Factory used by Add(); each derived collection returns its own item type.
        /// </summary>
        internal abstract T CreateNewItem();

            #endregion // CreateNewItem

            #region Serialization/Deserialization

        internal bool ShouldSerialize()
        {
            // True when there is at least one item or a non-default tag; an empty collection
            // without a tag is left out of serialization.
            return this.Count > 0 || this.ShouldSerializeTag();
        }

            #endregion Serialization/Deserialization

        #endregion Implementation

        #region Properties


            #region PaletteInfo

        /// <summary>
        /// The <see cref="UltraPaletteInfo"/> this collection belongs to.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public UltraPaletteInfo PaletteInfo
        {
            get { return this.paletteInfo; }
        }

            #endregion // PaletteInfo

            #region PropertyId

        /// <summary>
        /// Returns the corresponding PropertyId value
        /// </summary>
        protected abstract Enum PropertyId { get; }

            #endregion // PropertyId


        #endregion // Properties


        #region Indexer Overridden
            #region this

        /// <summary>
		/// Indexer (C# specific) 
		/// </summary>
        public T this[int index] { get { return (T)this.List[index]; } }

			#endregion // this
		#endregion

		#region Methods

            #region Add

		/// <summary>
		/// Creates a new item and adds it to the collection.
		/// </summary>
		/// <returns>The newly added item.</returns>
        public T Add()
		{
            // The item comes from the derived factory, so callers of this overload never construct
            // items themselves.
            T newItem = this.CreateNewItem();

			this.Add( newItem );

            return newItem;
		}

        /// <summary>
        /// Adds the specified item to the collection.
        /// </summary>
        /// <param name="newItem">The item to be added.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int Add(T newItem)
        {
            // InternalAdd stores the item first, and only then is it parented and hooked, so
            // changes the item raises afterwards reach OnSubObjectPropChanged; the index
            // InternalAdd returns is passed back to the caller.
            int index = this.InternalAdd(newItem);

            newItem.InitializeParentCollection( this );
            // Remove unsubscribes with a new delegate to the same method and target, which
            // compares equal to this one and so detaches it.
            newItem.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);

            // One notification per add, carrying no nested item change.
            this.NotifyPropChange(this.PropertyId);

            return index;
        }

			#endregion // Add

            #region Clear

        /// <summary>
        /// Removes all items from the set.
        /// </summary>
        public void Clear()
        {
            this.InternalClear();
            // One notification follows the clear, however many items were removed, including none.
            this.NotifyPropChange(this.PropertyId);
        }

            #endregion // Clear

            #region Insert

        /// <summary>
        /// Reached through IList&lt;T&gt;.Insert; does the same parenting, hooking and notification
        /// as Add(T), but at the given position.
        /// </summary>
        private void Insert(int index, T newItem)
        {
            this.InternalInsert(index, newItem);
            newItem.InitializeParentCollection( this );
            newItem.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
            this.NotifyPropChange(this.PropertyId);
        }

            #endregion // Insert

            #region RemoveAt

        /// <summary>
        /// Removes the object at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the object to remove.</param>
        public void RemoveAt( int index )
        {
            // Looks the item up by index and defers to Remove, so unhooking and notification
            // follow the same path.
            T item = this[ index ];
            this.Remove( item );
        }

            #endregion // RemoveAt

            #region Remove

        /// <summary>
        /// Removes an item
        /// </summary>
        public bool Remove( T item )
        {
            // An item not in the collection gives false, with no notification and no change to its
            // parent or handlers.
            if( false == this.Contains( item ) )
                return false;

            // Unhooking and clearing the parent before removal means the detached item's Index
            // becomes -1 and its later changes no longer reach this collection.
            item.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
            item.InitializeParentCollection( null );

            this.InternalRemove( item );

            this.NotifyPropChange(this.PropertyId);
            return true;
        }

            #endregion // Remove

		#endregion

        #region IList Members

        int IList.Add( object value )
        {
            // The cast throws InvalidCastException for a value that is not a T.
            return this.Add( (T)value );
        }

        bool IList.Contains( object value )
        {
            return this.Contains( value );
        }

        void IList.Clear()
        {
            this.Clear();
        }

        int IList.IndexOf( object value )
        {
            return this.IndexOf( value );
        }

        void IList.Insert( int index, object value )
        {
            // Insertion through the non-generic interface is refused; the generic IList<T>.Insert
            // routes to the private Insert instead.
            throw new NotSupportedException();
        }

        bool IList.IsReadOnly
        {
            // The explicit IList members report a writable, growable list to IList callers, unlike
            // the public IsReadOnly property.
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        object IList.this[int index]
        {
            get { return this[index]; }
            // Items can be read by index through either interface indexer but never replaced.
            set { throw new NotSupportedException(); }
        }

        void IList.Remove( object value )
        {
            // A value that is not a T fails the cast here instead of being ignored.
            this.Remove( (T)value );
        }

        void IList.RemoveAt( int index )
        {
            this.RemoveAt( index );
        }

        #endregion // IList Members

        #region IList<T> Members

        int ICollection<T>.Count
        {
            get { return this.Count; }
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        T IList<T>.this[int index]
        {
            get { return this[index]; }
            set { throw new NotSupportedException(); }
        }

        int IList<T>.IndexOf( T item )
        {
            // The cast selects the base IndexOf(object); explicit interface members cannot be
            // called by simple name, so this does not call itself.
            return this.IndexOf( (object)item );
        }

        void IList<T>.Insert( int index, T item )
        {
            this.Insert( index, item );
        }

        void IList<T>.RemoveAt( int index )
        {
            this.RemoveAt( index );
        }

        void ICollection<T>.Add( T item )
        {
            this.Add( item );
        }

        void ICollection<T>.Clear()
        {
            this.Clear();
        }

        bool ICollection<T>.Contains( T item )
        {
            return this.Contains( (object)item );
        }

        void ICollection<T>.CopyTo( T[] array, int arrayIndex )
        {
            // Copies straight from the underlying list, whose CopyTo does the bounds checking.
            this.List.CopyTo( array, arrayIndex );
        }

        bool ICollection<T>.Remove( T item )
        {
            return this.Remove( item );
        }

			#region GetEnumerator
        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the collection.</returns>
        IEnumerator<T> IEnumerable<T>.GetEnumerator( )
		{
            // A lazy iterator over the underlying list that casts each element to T as it is
            // yielded.
            foreach (T item in this.List)
                yield return item;
		}
			#endregion //GetEnumerator

        #endregion // IList<T> Members

        #region ISerializable Members

        /// <summary>
        /// Initializes a new <see cref="GridPaletteCollectionBase"/> instance from serialized data.
        /// </summary>
        public GridPaletteCollectionBase(SerializationInfo info, StreamingContext context)
        {
            // Entries are handled in stream order. Item entries are recognised by their stored
            // type and added at once, while the Count entry only raises initialCapacity. Example:
            // a stored Count of 5 with initialCapacity 0 gives 5.
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();

            while (infoEnum.MoveNext())
            {
                SerializationEntry entry = infoEnum.Current;

                // Matching on type rather than name picks up the index-keyed entries that
                // GetObjectData writes, whatever their names, and accepts derived item types too.
                if (entry.ObjectType == typeof(T) || entry.ObjectType.IsSubclassOf(typeof(T)))
                {
                    T item = (T)Utils.DeserializeProperty(entry, typeof(T), null);

                    // Null results are skipped; Add parents and hooks each item and raises a
                    // change notification for it.
                    if (null != item)
                        this.Add(item);
                }
                else if (entry.Name == "Count")
                {
                    // The stored count serves only as a capacity hint; the items present are those
                    // actually read from their own entries.
                    this.initialCapacity = Math.Max(this.initialCapacity, (int)Utils.DeserializeProperty(entry, typeof(int), this.initialCapacity));
                }
                else if (entry.Name == TagSerializationName)
                {
                    this.DeserializeTag(entry);
                }
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        [SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Count is written first, then each item under its index as the name ("0", "1", ...),
            // then the tag only when it is not default. Example: two items with no tag give the
            // entries Count, 0 and 1.
            Utils.SerializeProperty( info, "Count", this.Count );

            for (int index = 0; index < this.Count; ++index)
                Utils.SerializeProperty( info, index.ToString(), this[index] );

            if ( this.ShouldSerializeTag() )
                Utils.SerializeProperty( info, TagSerializationName, this.Tag );
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Item change handlers are re-hooked once after the whole object graph has been
            // deserialized. The virtual hook then runs.
            foreach (T item in (IEnumerable<T>)this)
            {
                // Removing before adding leaves exactly one subscription per item, even though Add
                // in the deserialization constructor has already hooked it once.
                item.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                item.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
            }

            this.OnDeserialization();
        }

        #endregion // ISerializable Members

        #region Holder

        /// <summary>
        /// Base for items held in a GridPaletteCollectionBase&lt;T&gt;. It tracks the owning
        /// collection and two spacing values, and raises a property change when a spacing actually
        /// changes.
        /// </summary>
        [Serializable()]
        public abstract class GridPaletteItemBase : SubObjectBase, ISerializable, IDeserializationCallback
        {
            #region Constants

            /// <summary>
            /// Both spacing defaults are 0; the ShouldSerialize and Reset methods compare against
            /// these values and restore them.
            /// </summary>
            private const int DEFAULT_SpacingBefore = 0;
            private const int DEFAULT_SpacingAfter = 0;

            #endregion // Constants

            #region Member Variables

            /// <summary>
            /// Set by the collection's Add and Insert and cleared by Remove; it is null while the
            /// item is detached.
            /// </summary>
            private GridPaletteCollectionBase<T> parentCollection;
            private int spacingBefore;
            private int spacingAfter;

            #endregion // Member Variables

            #region Constructor

            /// <summary>
            /// Initializes a new <see cref="GridPaletteItemBase"/> instance.
            /// </summary>
            public GridPaletteItemBase()
                : base()
            {
            }

            #endregion Constructor

            #region Deserialization

            /// <summary>
            /// Called after all objects are deserialized.
            /// </summary>
            protected virtual void OnDeserialization()
            {
            }

            #endregion // Deserialization

            #region Serialization/Deserialization

            #region ShouldSerialize

            public virtual bool ShouldSerialize()
            {
                // True when the tag or either spacing differs from its default.
                return this.ShouldSerializeHelper();
            }

            /// <param name="typeConverter">Whether this is called from a type converter object.</param>
            internal virtual bool ShouldSerializeHelper(bool typeConverter = false)
            {
                bool shouldSerialize = false;

                // Any single non-default value is enough. Example: SpacingAfter = 2 with
                // everything else at default returns true.
                return shouldSerialize
                    || this.ShouldSerializeTag()
                    || this.ShouldSerializeSpacingAfter()
                    || this.ShouldSerializeSpacingBefore();
            }

            #endregion // ShouldSerialize

            #region Reset

            public virtual void Reset()
            {
                // Resets go through the setters, so each spacing that was non-zero raises its own
                // change notification.
                this.ResetSpacingAfter();
                this.ResetSpacingBefore();
                this.ResetTag();
            }

            #endregion // Reset

            #region InitializeFrom

            /// <summary>
            /// Initializes this instance from the specified item.
            /// </summary>
            internal virtual void InitializeFrom( GridPaletteItemBase sourceItem )
            {
                // Only the two spacing values are copied; the tag and the parent collection are
                // left as they are.
                this.SpacingBefore = sourceItem.SpacingBefore;
                this.SpacingAfter = sourceItem.SpacingAfter;
            }

            #endregion // InitializeFrom

            #region InitializeParentCollection

            /// <summary>
            /// Initializes the parent collection for this item.
            /// </summary>
            internal void InitializeParentCollection(GridPaletteCollectionBase<T> parentCollection)
            {
                this.parentCollection = parentCollection;
            }

            #endregion // InitializeParentCollection

            #endregion // Serialization/Deserialization

            #region Properties

            #region Index

            /// <summary>
            /// The index of the item in its parent collection.
            /// </summary>
            public int Index
            {
                get
                {
                    // Looks the item up in its parent on every read, so the value follows removals
                    // and inserts; a detached item gives -1.
                    return null == this.parentCollection ? -1 : this.parentCollection.IndexOf( this );
                }
            }

            #endregion // Index

            #region PaletteInfo

            /// <summary>
            /// The <see cref="UltraPaletteInfo"/> the item's parent collection belongs to.
            /// </summary>
            [Browsable( false )]
            public UltraPaletteInfo PaletteInfo
            {
                get
                {
                    // Null while the item is detached from any collection.
                    return null == this.parentCollection ? null : this.parentCollection.PaletteInfo;
                }
            }

            #endregion // PaletteInfo

            #region ParentCollection

            /// <summary>
            /// The parent <see cref="GridPaletteCollectionBase"/>.
            /// </summary>
            protected GridPaletteCollectionBase<T> ParentCollection
            {
                get { return this.parentCollection; }
            }

            #endregion // ParentCollection

            #region SpacingAfter (GridPaletteItemBase)

            /// <summary>
            /// Spacing after item.
            /// </summary>
            public int SpacingAfter
            {
                get { return this.spacingAfter; }
                set
                {
                    // Assigning the current value returns early without a notification; any other
                    // value, including a negative one, is stored as given.
                    if ( this.spacingAfter == value )
                        return;

                    this.spacingAfter = value;
                    // The notification reaches the parent through the handler hooked in Add, which
                    // re-raises it under the collection's PropertyId.
                    this.NotifyPropChange( PaletteInfoPropertyIds.SpacingAfter );
                }
            }

            [EditorBrowsable( EditorBrowsableState.Never )]
            public bool ShouldSerializeSpacingAfter()
            {
                // A non-zero value is serialized; 0 is the default and is omitted.
                return false == (this.spacingAfter == DEFAULT_SpacingAfter);
            }

            [EditorBrowsable( EditorBrowsableState.Never )]
            public void ResetSpacingAfter()
            {
                this.SpacingAfter = DEFAULT_SpacingAfter;
            }

            #endregion // SpacingAfter (GridPaletteItemBase)

            #region SpacingBefore (GridPaletteItemBase)

            /// <summary>
            /// Spacing before the item.
            /// </summary>
            public int SpacingBefore
            {
                get { return this.spacingBefore; }
                set
                {
                    // Works the same way as SpacingAfter: an equal value is ignored, and any other
                    // value is stored and announced.
                    if ( this.spacingBefore == value )
                        return;

                    this.spacingBefore = value;
                    this.NotifyPropChange( PaletteInfoPropertyIds.SpacingBefore );
                }
            }

            [EditorBrowsable( EditorBrowsableState.Never )]
            public bool ShouldSerializeSpacingBefore()
            {
                return false == (this.spacingBefore == DEFAULT_SpacingBefore);
            }

            [EditorBrowsable( EditorBrowsableState.Never )]
            public void ResetSpacingBefore()
            {
                this.SpacingBefore = DEFAULT_SpacingBefore;
            }

            #endregion // SpacingBefore (GridPaletteItemBase)

            #endregion // Properties

            #region ISerializable Members

            /// <summary>
            /// Initializes a new <see cref="GridPaletteItemBase"/> instance.
            /// </summary>
            public GridPaletteItemBase(SerializationInfo info, StreamingContext context)
            {
                // Reads the same three names that GetObjectData writes; a missing entry leaves its
                // value at the default of 0, and the tag goes directly into its backing field.
                SerializationInfoEnumerator infoEnum = info.GetEnumerator();

                while (infoEnum.MoveNext())
                {
                    SerializationEntry entry = infoEnum.Current;

                    if (entry.Name == TagSerializationName)
                        Utils.DeserializeProperty(entry, ref this.tagValue);
                    else if (entry.Name == "SpacingBefore")
                        this.SpacingBefore = Utils.DeserializeProperty(entry, this.SpacingBefore);
                    else if (entry.Name == "SpacingAfter")
                        this.SpacingAfter = Utils.DeserializeProperty(entry, this.SpacingAfter);
                }
            }

            void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
            {
                this.GetObjectData(info, context);
            }

            [SecurityPermissionAttribute( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
            protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // Only non-default values are written, so an item with all defaults serializes no
                // entries.
                if ( this.ShouldSerializeSpacingBefore() )
                    Utils.SerializeProperty( info, "SpacingBefore", this.SpacingBefore );

                if ( this.ShouldSerializeSpacingAfter() )
                    Utils.SerializeProperty( info, "SpacingAfter", this.SpacingAfter );

                if ( this.ShouldSerializeTag() )
                    Utils.SerializeProperty( info, TagSerializationName, this.Tag );
            }

            void IDeserializationCallback.OnDeserialization(object sender)
            {
                this.OnDeserialization();
            }

            #endregion // ISerializable Members
        }
        #endregion // Holder
    }
}
