#region Usings

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel.Design.Serialization;

using Infragistics.Shared.Serialization;
using System.ComponentModel;
using Infragistics.Shared;

#endregion // Usings

namespace Infragistics.Win.UltraColorPalette
{
    /// <summary>
    /// Defines one row of a palette that is displayed in a grid style.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(GridPaletteRowTypeConverter))]
    public class GridPaletteRow : GridPaletteCollectionBase<GridPaletteRow>.GridPaletteItemBase, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// Type converter designed to support serialization of <see cref="GridPaletteRow"/> objects to the InitializeComponent method.
        /// </summary>
        public sealed class GridPaletteRowTypeConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// Overridden. Returns whether this converter can convert the object to the specified 
            /// type, using the specified context.
            /// </summary>
            /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
            /// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
            /// <param name="destinationType">A <see cref="System.Type"/> that represents the type you want to convert to.</param>
            public override bool CanConvertTo(
            ITypeDescriptorContext context,
            Type destinationType)
            {
                // Answering true for InstanceDescriptor lets the form designer write a row into
                // InitializeComponent as a constructor call.
                if (destinationType == typeof(InstanceDescriptor))
                {
                    return true;
                }

                return base.CanConvertTo(context, destinationType);
            }


            /// <summary>
            /// Overridden. Converts the given object to the Designer’s representation using the specified context and 
            /// culture information.
            /// </summary>
            /// <returns>An <see cref="Object"/> that represents the converted value.</returns>
            /// <param name="context">An <see cref="ITypeDescriptorContext"/> that provides a format context.</param>
            /// <param name="culture">An optional <see cref="System.Globalization.CultureInfo"/>. If not supplied, the current thread's culture
            /// settings are used.</param>
            /// <param name="value">The Object to convert.</param>
            /// <param name="destinationType">The Type to convert the value parameter to.</param>
            public override object ConvertTo(
            ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture,
            object value,
            Type destinationType)
            {
                if (destinationType == null)
                {
                    throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_20"));
                }

                if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                {
                    if (value is GridPaletteRow)
                    {
                        GridPaletteRow gridPaletteRow = (GridPaletteRow)value;

                        // Build the list of argument types for the constructor.
                        List<Type> argumentTypeList = new List<Type>();
                        List<object> arguments = new List<object>();

                        argumentTypeList.Add(typeof(IEnumerable<Color>));
                        // Reading Colors pads the list to the palette's column count first, so the
                        // generated call passes a full row whenever the row belongs to a palette.
                        // A Color[] matches the IEnumerable<Color> parameter.
                        arguments.Add(gridPaletteRow.Colors.ToArray());
                        
                        // Find the constructor for this grid row that takes the colors.
                        System.Reflection.ConstructorInfo constructorInfo = gridPaletteRow.GetType().GetConstructor(argumentTypeList.ToArray());

                        // When the runtime type has no constructor taking IEnumerable<Color>, this
                        // falls through to the base conversion.
                        if (constructorInfo != null)
                        {
                            // The descriptor counts as complete only when ShouldSerializeHelper
                            // reports nothing left to write. Otherwise the designer also writes
                            // the remaining properties after the constructor call.
                            bool isComplete = !gridPaletteRow.ShouldSerializeHelper(true);

                            // Return the InstanceDescriptor letting the Form take care of generating the code for creating the object.
                            return new InstanceDescriptor(constructorInfo, arguments.ToArray(), isComplete);
                        }
                    }
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        // INSTANCE VARIABLES //////////////////////////////////////////////////
        private List<Color> colors;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPaletteRow"/> class
        /// </summary>
        public GridPaletteRow()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPaletteRow"/> class
        /// </summary>
        /// <param name="rowData">Colors to populate the row with.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public GridPaletteRow(IEnumerable<Color> rowData)
            : this()
        {
            // The colors are copied into a new list, so later changes to rowData do not reach this
            // row.
            this.colors = new List<Color>(rowData);
        }
        /// <summary>
        /// Returns true if the object has been modified from its default state and needs to be serialized.
        /// </summary>
        internal override bool ShouldSerializeHelper(bool typeConverter = false)
        {
            // The non-short-circuit | evaluates both operands. This reads the raw field, so no
            // padding happens here.
            return base.ShouldSerializeHelper(typeConverter) | (colors != null && colors.Count > 0);
        }

        #region Private Members/Properties

        /// <summary>
        /// Every read through this property first creates or pads the list to the palette's column
        /// count. The field alone may be null or short.
        /// </summary>
        private List<Color> Colors
        {
            get
            {
                this.VerifyColors();

                return this.colors;
            }
        }
        #endregion Private Members/Properties

        #region Base Class Overrides

        internal override void InitializeFrom(GridPaletteCollectionBase<GridPaletteRow>.GridPaletteItemBase sourceItem)
        {
            base.InitializeFrom(sourceItem);

            GridPaletteRow sourceGridPaletteRow = sourceItem as GridPaletteRow;
            // The source's colors are copied into a new list, so an edit through either row does
            // not show in the other.
            this.colors = sourceGridPaletteRow.colors != null ? new List<Color>(sourceGridPaletteRow.colors) : null;
        }

        #endregion // Base Class Overrides

        #region Private/Internal Methods

        /// <summary>
        /// The list is padded before the bounds check, so any index from 0 to ColumnCount - 1 is
        /// valid once the row belongs to a palette.
        /// </summary>
        private void ValidateIndex(int index)
        {
            this.VerifyColors();

            if (index < 0 || this.colors == null || index >= this.colors.Count)
                throw new IndexOutOfRangeException("Index must be between 0 and the number of columns");
        }

        /// <summary>
        /// This does nothing while the row has no palette, so colors can stay null until then.
        /// Extra colors are trimmed only when removeInvalidColumns is true. Otherwise they are kept
        /// and show again if the column count grows. Example: ColumnCount 5 with 3 colors appends
        /// two Red entries; with 7 colors and no trimming, all 7 stay.
        /// </summary>
        internal void VerifyColors(bool removeInvalidColumns = false)
        {
            UltraPaletteInfo paletteInfo = this.PaletteInfo;
            if (paletteInfo == null)
                return;

            int columnCount = paletteInfo.ColumnCount;

            if (this.colors == null)
                this.colors = new List<Color>(columnCount);

            // If we should remove columns and ensure this grid row doesn't have more columns than the palette
            // then remove those extra columns first
            if (removeInvalidColumns)
            {
                while (this.colors.Count > columnCount)
                    this.colors.RemoveAt(this.colors.Count - 1);
            }

            while (this.colors.Count < columnCount)
            {
                this.colors.Add(Color.Red);
            }
        }
        #endregion // Private/Internal Methods

        #region Indexers

        /// <summary>
        /// Gets the <see cref="Color"/> to assign to the specified cell.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Color this[int index]
        {
            get
            {
                this.ValidateIndex(index);

                return this.colors[index];
            }
            set
            {
                this.ValidateIndex(index);

                // A change notification is raised only when the color actually differs, so
                // assigning the same color is silent.
                if (this.colors[index] != value)
                {
                    this.colors[index] = value;

                    NotifyPropChange(PaletteInfoPropertyIds.Color);
                }
            }
        }
        #endregion // Indexers

        #region Serialization/Deserialization

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPaletteRow"/> class from serialized data.
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">Streaming context</param>
        public GridPaletteRow(SerializationInfo info, StreamingContext context)
        {
            // Get the data from the serialized object
            SerializationInfoEnumerator serInfoEnum = info.GetEnumerator();

            // Properties are written only when they differ from their defaults, so any missing
            // entry leaves its default. Names not listed here are ignored.
            while (serInfoEnum.MoveNext())
            {
                SerializationEntry entry = serInfoEnum.Current;

                switch (entry.Name)
                {
                    case TagSerializationName:
                        Utils.DeserializeProperty(entry, ref this.tagValue);
                        break;
                    case "SpacingBefore":
                        this.SpacingBefore = Utils.DeserializeProperty(entry, this.SpacingBefore);
                        break;
                    case "SpacingAfter":
                        this.SpacingAfter = Utils.DeserializeProperty(entry, this.SpacingAfter);
                        break;
                    case "Colors":
                        Color[] colors = Utils.DeserializeObjectProperty(entry) as Color[];
                        this.colors = new List<Color>(colors);
                        break;
                }
            }
        }

        /// <summary>
        /// The explicit implementation forwards to the protected override, so derived types extend
        /// serialization by overriding GetObjectData.
        /// </summary>
        void System.Runtime.Serialization.ISerializable.GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        /// <summary>
        /// [Undocumented]
        /// </summary>
        /// <param name="info">[Undocumented]</param>
        /// <param name="context">[Undocumented]</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this.ShouldSerializeSpacingBefore())
                Utils.SerializeProperty(info, "SpacingBefore", this.SpacingBefore);

            if (this.ShouldSerializeSpacingAfter())
                Utils.SerializeProperty(info, "SpacingAfter", this.SpacingAfter);

            if (this.ShouldSerializeTag())
                Utils.SerializeProperty(info, TagSerializationName, this.Tag);

            // An empty or null list writes no Colors entry. A row restored from that data starts
            // with colors null, and the list is rebuilt by padding on first access. A non-empty
            // list is written padded to the column count.
            if (this.colors != null && this.colors.Count > 0)
                Utils.SerializeProperty(info, "Colors", this.Colors.ToArray());
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Forwarding to OnDeserialization lets the base class finish setup once the whole
            // object graph is restored.
            this.OnDeserialization();
        }
        #endregion // Serialization/Deserialization
    }
}
