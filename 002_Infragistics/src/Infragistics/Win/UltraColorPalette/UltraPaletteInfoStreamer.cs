/*
 * Carries color palette settings through .NET ISerializable serialization, filtered by a
 * PaletteInfoCategories mask. When saving, an instance built with a palette info and a mask hands
 * all writing to that palette info's SerializationHelper. When loading, the private
 * deserialization constructor walks the stored entries by name into the internal fields, keeping
 * an entry only if its category bit is set. Entries that are absent, unknown or excluded leave
 * their field at its initializer default. The fields therefore hold only the loaded values, with
 * no link back to a palette info.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// Used by the UltraPaletteInfo class to serialize itself. Don't use this class directly.
	/// </summary>
	/// <remarks>
	/// <p class="body">The UltraPaletteInfoStreamer class is used as a helper class for serializing 
	/// and de-serializing instances of <see cref="UltraPaletteInfo"/>.
	/// When the UltraPaletteInfo <see cref="UltraPaletteInfo.Load(System.IO.Stream)"/> or <see cref="UltraPaletteInfo.LoadFromFile(string)"/>,
	/// the it uses the UltraPaletteInfoStreamer internally for deserializing from the stream or the file.</p>
	/// </remarks>
	[ Serializable()]
	[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
	public sealed class UltraPaletteInfoStreamer : ISerializable
	{
		#region Private Vars

		/// <summary>
		/// Set only by the internal constructor, so it stays null on an instance built by
		/// deserialization.
		/// </summary>
		private UltraPaletteInfo paletteInfo = null;
		private PaletteInfoCategories categories = PaletteInfoCategories.None;

		// The column width and row height are grid settings. But we still need to support
		// deserializing previously stored files.
		// 
		internal int columnWidth = 16;
		internal int rowHeight = 16;
		internal GridPaletteRowsCollection rows = null;
		internal GridPaletteColumnsCollection columns = null;

		internal AppearancesManager appearancesManager = null;

		internal UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;

		internal DefaultableBoolean allowAlpha = DefaultableBoolean.Default;

		internal ColorComponents colorComponents = ColorComponents.RGB;
		
		internal ColorGrabberZoomAreaLocation colorGrabberZoomAreaLocation = ColorGrabberZoomAreaLocation.Default;
		internal CustomColorsCollection customColors = null;
		internal DefaultableBoolean showOptionsButton = DefaultableBoolean.Default;
		internal DefaultableBoolean showColorGrabber = DefaultableBoolean.Default;
		internal DefaultableBoolean showCustomColors = DefaultableBoolean.Default;
		internal DefaultableBoolean showSecondaryColor = DefaultableBoolean.Default;
		internal DefaultableBoolean showSwapButton = DefaultableBoolean.Default;
		internal ColorPaletteViewStyle viewStyle = ColorPaletteViewStyle.Default;

		#endregion // Private Vars

		#region Constructors

		internal UltraPaletteInfoStreamer( UltraPaletteInfo paletteInfo, PaletteInfoCategories categories )
		{
			this.paletteInfo = paletteInfo;
			
			this.categories = categories;
		}

		#endregion // Constructors
		
		#region Deserialization Constructor

		private UltraPaletteInfoStreamer( SerializationInfo info, StreamingContext context )
		{

			// These repeat the field initializers, so a stream with no ColumnWidth, RowHeight or
			// ColorComponents entry still yields 16, 16 and RGB.
			this.columnWidth = 16;
			this.rowHeight = 16;

			this.colorComponents = ColorComponents.RGB;

			// A streaming context whose Context is null or of another type falls back to All, so
			// every recognized entry is loaded.
			if ( context.Context is PaletteInfoCategories )
				this.categories = (PaletteInfoCategories)context.Context;
			else
				this.categories = PaletteInfoCategories.All;
			
			// Each flag is true only when its bit is set in the mask. For example, Styles combined
			// with GridData sets stylesIncluded and griddataIncluded, so BorderStyle and Rows are
			// read while AppearancesManager and CustomColors entries are skipped.
			bool stylesIncluded = 
				PaletteInfoCategories.Styles == ( categories & PaletteInfoCategories.Styles );
			bool appearancesIncluded = 
				PaletteInfoCategories.Appearances == ( categories & PaletteInfoCategories.Appearances );
			bool griddataIncluded =
				PaletteInfoCategories.GridData == ( categories & PaletteInfoCategories.GridData );
			bool extraDataIncluded =
				PaletteInfoCategories.ExtraData == ( categories & PaletteInfoCategories.ExtraData );
			
			// Walking the entries instead of asking for each name means a missing entry throws
			// nothing and the stored order does not matter.
			SerializationInfoEnumerator e = info.GetEnumerator();

			while ( e.MoveNext() )
			{
				//get the information returned
				SerializationEntry s = e.Current;

				#region Switch

				//switch based on the name of the serialized object
				switch ( s.Name )
				{
					case "AllowAlpha":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<DefaultableBoolean>( s, ref allowAlpha );
						break;
					case "AppearancesManager":
						if ( appearancesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<AppearancesManager>( s, ref appearancesManager );
						break;
					case "BorderStyle":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<UIElementBorderStyle>( s, ref borderStyle );
						break;
					case "ColorComponents":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<ColorComponents>( s, ref colorComponents );
						break;
					case "ColorGrabberZoomAreaLocation":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<ColorGrabberZoomAreaLocation>( s, ref colorGrabberZoomAreaLocation );
						break;
					// Column width and row height count as grid data, so they load only under the
					// GridData bit even though they are kept for older files.
					case "ColumnWidth":
						if ( griddataIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<int>( s, ref columnWidth );
						break;
					case "Columns":
						if ( griddataIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<GridPaletteColumnsCollection>( s, ref columns );
						break;
					// Custom colors belong to ExtraData, not Styles, so a styles-only load keeps
					// them null.
					case "CustomColors":
						if ( extraDataIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<CustomColorsCollection>( s, ref customColors );
						break;
					case "RowHeight":
						if ( griddataIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<int>( s, ref rowHeight );
						break;
					case "Rows":
						if ( griddataIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<GridPaletteRowsCollection>( s, ref rows );
						break;
					case "ShowColorGrabber":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<DefaultableBoolean>( s, ref showColorGrabber );
						break;
					case "ShowCustomColors":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<DefaultableBoolean>( s, ref showCustomColors );
						break;
					case "ShowOptionsButton":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<DefaultableBoolean>( s, ref showOptionsButton );
						break;
					case "ShowSecondaryColor":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<DefaultableBoolean>( s, ref showSecondaryColor );
						break;
					case "ShowSwapButton":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<DefaultableBoolean>( s, ref showSwapButton );
						break;
					case "ViewStyle":
						if ( stylesIncluded )
							Infragistics.Shared.Serialization.Utils.DeserializeProperty<ColorPaletteViewStyle>( s, ref viewStyle );
						break;
					// Names not listed here are ignored, so entries this class does not recognize
					// do not stop the rest from loading.
					default:
						break;
				}

				#endregion // Switch
			}
		}

		#endregion // Deserialization Constructor

		#region ISerializable.GetObjectData

		/// <summary>
		/// The LinkDemand requires the immediate caller to hold the SerializationFormatter
		/// permission before this serialization member can be linked to.
		/// </summary>
		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// A streamer produced by deserialization has no palette info, so serializing it again
			// writes no entries.
			if ( paletteInfo == null )
				return;

			paletteInfo.SerializationHelper( info, context );
		}

		#endregion
	}

}
