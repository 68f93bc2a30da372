using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// Represents a Palette of Custom Colors.
	/// </summary>
	[Serializable()]
	public class CustomColorsCollection: System.Collections.CollectionBase, ISerializable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CustomColorsCollection"/> class.
		/// </summary>
		public CustomColorsCollection()
		{
		}

		/// <summary>
		/// Occurs when the collection has changed.
		/// </summary>
		public event System.EventHandler CollectionChanged;

		/// <summary>
		/// Raises the <see cref="CollectionChanged"/> event.
		/// </summary>
		/// <param name="e">Empty EventArgs.</param>
		/// <remarks>You should not call this method directly.</remarks>
		protected virtual void OnCollectionChanged(EventArgs e)
		{
			// The event is raised only when a handler is attached.
			if (this.CollectionChanged != null)
				this.CollectionChanged(this, e);		
		}

		#region CollectionBase Overrides

		/// <summary>
		/// Raises the <see cref="CollectionChanged"/> event.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			// Clear, Insert, RemoveAt and set all raise CollectionChanged after the base
			// bookkeeping runs.
			this.OnCollectionChanged(EventArgs.Empty);
		}	

		/// <summary>
		/// Raises the <see cref="CollectionChanged"/> event.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			this.OnCollectionChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="CollectionChanged"/> event.
		/// </summary>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			this.OnCollectionChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Raises the <see cref="CollectionChanged"/> event.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			this.OnCollectionChanged(EventArgs.Empty);
		}

		#endregion //CollectionBase Overrides

		#region Methods

		/// <summary>
		/// Adds a <see cref="System.Drawing.Color"/> to the ColorPalette.
		/// </summary>
		/// <param name="color">The Color to be added to the Palette.</param>
		/// <remarks><p class="body">The Colors Collection represents colors that are analogous to the Custom Palette 
		/// portion of the <b>UltraColorPalette</b>. When you manipulate the colors in the Colors 
		/// Collection, you are actually manipulating colors in the Custom Palette.</p></remarks>
		public void Add(Color color)
		{
			// Adds straight to InnerList, which skips the OnInsert validation hook, and then
			// raises the completion step by hand so CollectionChanged still fires once.
			this.InnerList.Add(color);
			// Count - 1 is the index of the colour just appended. Example: with 3 colours the new
			// one is at index 2.
			this.OnInsertComplete(this.Count - 1, color);
		}

		/// <summary>
		/// Inserts the <see cref="System.Drawing.Color"/> at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="color">The Color to be inserted.</param>
		/// <remarks><p class="body">The Colors Collection represents colors that are analogous to the Custom Palette 
		/// portion of the <b>UltraColorPalette</b>. When you manipulate the colors in the Colors 
		/// Collection, you are actually manipulating colors in the Custom Palette.</p></remarks>
		public void Insert(int index, Color color)
		{
			// Follows the ArrayList rules: index may run from 0 to Count, and anything outside
			// that throws ArgumentOutOfRangeException before any event is raised.
			this.InnerList.Insert(index, color);
			this.OnInsertComplete(index, color);
		}

		#endregion //Methods

		#region Properties

		/// <summary>
		/// Gets the <see cref="System.Drawing.Color"/> at the specified indexer.
		/// </summary>
		/// <param name="index">Index into the collection.</param>
		/// <remarks><p class="body">The Colors Collection represents colors that are analogous to the Custom Palette 
		/// portion of the <b>UltraColorPalette</b>. When you manipulate the colors in the Colors 
		/// Collection, you are actually manipulating colors in the Custom Palette.</p></remarks>
		public Color this[int index]
		{
			get
			{
				// Read-only indexer; the unboxing cast assumes every entry is a Color, which holds
				// because only Add and Insert put items in.
				return (Color)this.InnerList[index];
			}
		}

		#endregion //Properties

		#region ISerializable Members

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Infragistics.Win.UltraColorPalette.CustomColorsCollection"/> class.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> to populate with data. </param>
		/// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"></see>) for this serialization.</param>
		public CustomColorsCollection(SerializationInfo info, StreamingContext context)
		{
			// Entries are re-added in enumeration order, so the restored order depends on the
			// order GetObjectData wrote them. Each Add raises CollectionChanged, but no handler
			// can be attached yet during construction.
			foreach (SerializationEntry entry in info)
			{
				// A value that cannot be read falls back to Color.Empty, so an unreadable entry
				// becomes an empty colour instead of failing.
				Color color = Utils.DeserializeProperty<Color>(entry, Color.Empty);

				this.Add(color);
			}
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// The explicit interface member forwards to the protected virtual, so subclasses can
			// extend serialization.
			this.GetObjectData(info, context);
		}

		/// <summary>
		/// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> to populate with data. </param>
		/// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"></see>) for this serialization.</param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, SerializationFormatter = true)]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Each colour is stored under its index as a string name, "0", "1" and so on.
				Utils.SerializeProperty(info, i.ToString(), this[i]);
			}
		}

		#endregion //ISerializable Members
	}
}
