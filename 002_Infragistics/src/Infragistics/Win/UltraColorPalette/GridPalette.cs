/*
 * Defines the column item of a grid palette and the collection that holds columns, both built on
 * GridPaletteCollectionBase. A GridPaletteColumn adds no state of its own beyond the inherited
 * SpacingBefore, SpacingAfter and Tag values. It writes each of these to binary serialization only
 * when it differs from its default, and its deserialization constructor reads them back by entry
 * name. Its type converter lets the designer emit code that recreates a column through the
 * parameterless constructor. The descriptor is marked incomplete when any value is non-default, so
 * those properties are written separately. GridPaletteColumnsCollection creates GridPaletteColumn
 * items and reports its changes under the ColumnsCollection property id.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraColorPalette
{
    #region GridPaletteColumn Class

    /// <summary>
    /// One column of the grid palette; its spacing values feed the column layout computed in
    /// GridPaletteMetrics.
    /// </summary>
    [Serializable()]
    [TypeConverter(typeof(GridPaletteColumn.GridPaletteColumnTypeConverter))]
    public class GridPaletteColumn : GridPaletteCollectionBase<GridPaletteColumn>.GridPaletteItemBase, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// Initializes a new <see cref="GridPaletteColumn"/> instance.
        /// </summary>
        public GridPaletteColumn()
        {
        }

        #region InitializeFrom

        /// <summary>
        /// Initializes this instance from the specified item.
        /// </summary>
        internal override void InitializeFrom(GridPaletteCollectionBase<GridPaletteColumn>.GridPaletteItemBase sourceItem)
        {
            // Copies SpacingBefore and SpacingAfter through the base; the column has nothing
            // further to copy.
            base.InitializeFrom( sourceItem );
        }

        #endregion // InitializeFrom


        #region GridPaletteColumnTypeConverter Class

        /// <summary>
        /// Converts a column to an InstanceDescriptor so designer code can recreate it with a
        /// parameterless constructor call.
        /// </summary>
        public sealed class GridPaletteColumnTypeConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// Determines if conversion is possible
            /// </summary>
            /// <param name="context"></param>
            /// <param name="destinationType"></param>
            /// <returns></returns>
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                // Claiming InstanceDescriptor lets the designer's code serializer ask for creation
                // code; any other target type falls through to the expandable converter.
                if (destinationType == typeof(InstanceDescriptor))
                {
                    return true;
                }

                return base.CanConvertTo(context, destinationType);
            }

            /// <summary>
            /// Overriden. Returns an <see cref="InstanceDescriptor"/> for a GridPaletteColumn instance.
            /// </summary>
            /// <param name="context">The <see cref="ITypeDescriptorContext"/>.</param>
            /// <param name="culture">The <see cref="CultureInfo"/>.</param>
            /// <param name="value">The <see cref="GridPaletteColumn"/> instance that must be converted.</param>
            /// <param name="destinationType">The destination type must be an <see cref="InstanceDescriptor"/> instance.</param>
            /// <returns>An <see cref="InstanceDescriptor"/> instance, or the result of the base class <see cref="ExpandableObjectConverter.ConvertTo"/> method.</returns>
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == null)
                {
                    throw new ArgumentNullException(Shared.SR.GetString("LE_ArgumentNullException_20"));
                }

                if (destinationType == typeof(InstanceDescriptor) && value is GridPaletteColumn)
                {
                    GridPaletteColumn column = (GridPaletteColumn)value;

                    // Both lists stay empty, so the lookup below finds the parameterless
                    // constructor and the descriptor passes no arguments.
                    List<Type> types = new List<Type>();
                    List<Object> properties = new List<Object>();

                    // If the column type has no parameterless constructor, the base conversion is
                    // used instead.
                    ConstructorInfo constructor = column.GetType().GetConstructor(types.ToArray());
                    if (null != constructor)
                    {
                        // isComplete is true only when the tag and both spacings are at their
                        // defaults; otherwise the designer also writes property assignments after
                        // construction. Example: SpacingBefore = 4 makes ShouldSerializeHelper
                        // return true, so isComplete is false.
                        bool isComplete = !column.ShouldSerializeHelper(true);
                        return new InstanceDescriptor(constructor, properties.ToArray(), isComplete);
                    }
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        #endregion // GridPaletteColumnTypeConverter Class

        #region ISerializable Members

        /// <summary>
        /// Initializes a new <see cref="GridPaletteColumn"/> instance.
        /// </summary>
        public GridPaletteColumn(SerializationInfo info, StreamingContext context)
        {
            // Entries are matched by name, so their order in the stream does not matter and
            // unknown names are skipped; names not present leave the spacing at 0.
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();

            while (infoEnum.MoveNext())
            {
                SerializationEntry entry = infoEnum.Current;

                // The tag is written straight into its backing field, while the spacings go
                // through their setters and raise change notifications.
                if (entry.Name == TagSerializationName)
                    Utils.DeserializeProperty(entry, ref this.tagValue);
                else if (entry.Name == "SpacingBefore")
                    this.SpacingBefore = Utils.DeserializeProperty(entry, this.SpacingBefore);
                else if (entry.Name == "SpacingAfter")
                    this.SpacingAfter = Utils.DeserializeProperty(entry, this.SpacingAfter);
            }
        }

        /// <summary>
        /// Routes the interface call to the overridable GetObjectData so that derived overrides
        /// run.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each value is written only when it differs from its default of 0, so a column with
            // all defaults adds no entries at all.
            if (this.ShouldSerializeSpacingBefore())
                Utils.SerializeProperty(info, "SpacingBefore", this.SpacingBefore);

            if (this.ShouldSerializeSpacingAfter())
                Utils.SerializeProperty(info, "SpacingAfter", this.SpacingAfter);

            if (this.ShouldSerializeTag())
            {
                Utils.SerializeProperty(info, TagSerializationName, this.Tag);
            }

        }

        /// <summary>
        /// Forwards to the virtual hook inherited from the item base, which does nothing unless
        /// overridden.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.OnDeserialization();
        }

        #endregion // ISerializable Members
    }

    #endregion // GridPaletteColumn Class

    #region GridPaletteColumnsCollection Class

	/// <summary>
	/// Column collection of a palette; all list behaviour, notification and serialization come from
	/// the base.
	/// </summary>
	[Serializable()]
    public class GridPaletteColumnsCollection : GridPaletteCollectionBase<GridPaletteColumn>
    {
        /// <summary>
        /// Creates an empty collection tied to its palette info; only code in this assembly can
        /// call it.
        /// </summary>
        internal GridPaletteColumnsCollection(int initialCapacity, UltraPaletteInfo paletteInfo)
            : base( initialCapacity, paletteInfo )
        {
        }

        /// <summary>
        /// Factory used by the base Add() to produce each new column.
        /// </summary>
        internal override GridPaletteColumn CreateNewItem()
        {
            return new GridPaletteColumn();
        }

        /// <summary>
		/// Returns PropertyIds.ColumnsCollection
		/// </summary>
        protected override Enum PropertyId { get { return PaletteInfoPropertyIds.ColumnsCollection; } }

        #region ISerializable Members

        /// <summary>
        /// Initializes a new <see cref="GridPaletteColumnsCollection"/> instance.
        /// </summary>
        public GridPaletteColumnsCollection(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Writes Count, each column under its index and the tag, all through the base.
        /// </summary>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        #endregion // ISerializable Members
    }

    #endregion // GridPaletteColumnsCollection Class
}
