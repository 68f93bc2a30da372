/*
 * Binds a FormattedLinkEditor to one embeddable owner and owner context, and answers the link
 * label's owner queries by forwarding them to that owner or to the editor. SyncOwnerInfo compares
 * the owner's text rendering mode, resolved font, data-filtered value and the editor's
 * TreatValueAs with cached copies. When something differs it re-parses the value into the cached
 * ParsedFormattedTextValue that Value returns. A link click first raises the editor's LinkClicked
 * event. The shared ProcessLinkClickedEvent then resolves the link against the base URL, records
 * it as visited and starts it through the shell.
 */
using System;
using System.Diagnostics;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// One instance is tied to one editor, owner and context. Initialize can rebind those three
	/// values, but it does not clear the cached value, font or rendering mode.
	/// </summary>
	internal class LinkEditorInfo : IFormattedLinkLabelOwner
	{
		#region Constructor

		internal LinkEditorInfo( FormattedLinkEditor linkEditor,
			EmbeddableEditorOwnerBase owner,
			object ownerContext )
		{
			this.Initialize( linkEditor, owner, ownerContext );
		}

		#endregion Constructor

		#region Method Initialize

		internal void Initialize(
			FormattedLinkEditor linkEditor,
			EmbeddableEditorOwnerBase owner,
			object ownerContext )
		{
			this.linkEditor = linkEditor;
			this.owner = owner;
			this.ownerContext = ownerContext;
		}

		#endregion Method Initialize

		#region Properties

		internal FormattedLinkEditor Editor
		{
			get { return this.linkEditor; }
		}

		internal EmbeddableEditorOwnerBase Owner
		{
			get { return this.owner; }
		}

		internal object OwnerContext
		{
			get { return this.ownerContext; }
		}

		/// <summary>
		/// This overload uses the Text area, no custom area, no role name and the Normal role
		/// state. With no role name, only the owner resolves the appearance.
		/// </summary>
		internal void ResolveAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveAppearance( ref appData, ref requestedProps, EmbeddableEditorArea.Text, null, null, Infragistics.Win.AppStyling.RoleState.Normal );
		}

		internal void ResolveAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, string customArea, string roleName, Infragistics.Win.AppStyling.RoleState roleState )
		{
			EmbeddableEditorOwnerBase owner = this.Owner;
			object ownerContext = this.OwnerContext;

			if ( roleName == null )
				owner.ResolveAppearance( ownerContext, ref appData, ref requestedProps, area, false, customArea );
			else
			{
				Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo;
				// GetRole returns the role and, through orderInfo, which of the three passes below
				// run. The order is role style first, then the owner's control settings, then role
				// style again. The role passes are skipped whenever role is null.
				Infragistics.Win.AppStyling.UIRole role = Infragistics.Win.AppStyling.StyleUtilities.GetRole( owner, ownerContext, roleName, out orderInfo );

				if ( orderInfo.UseStyleBefore && role != null )
					role.ResolveAppearance( ref appData, ref requestedProps, roleState );

				if ( orderInfo.UseControlInfo )
					owner.ResolveAppearance( ownerContext, ref appData, ref requestedProps, area, false, customArea );

				if ( orderInfo.UseStyleAfter && role != null )
					role.ResolveAppearance( ref appData, ref requestedProps, roleState );
			}
		}

        internal ParsedFormattedTextValue Value
		{
			get { return this.lastParsedValue; }
		}

		#endregion Properties

		#region Methods

		#region SyncOwnerInfo

		/// <summary>
		/// Returns true only when it re-parsed and replaced the cached value. A change in rendering
		/// mode or font sets cachesAreDirty, which forces a re-parse even when the owner value is
		/// unchanged.
		/// </summary>
		internal bool SyncOwnerInfo( bool forceRegetValueFromOwner )
		{
			bool cachesAreDirty = false;

			#region check TextRenderingMode

			TextRenderingMode textRenderingMode = this.owner.GetTextRenderingMode( this.ownerContext );
			if ( this.lastTextRenderingMode != textRenderingMode )
			{
				this.lastTextRenderingMode = textRenderingMode;
				cachesAreDirty = true;
			}

			#endregion check TextRenderingMode

			#region check Font

			// Only FontData is requested, so the resolve does no more work than the font
			// comparison needs.
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags propFlags = AppearancePropFlags.FontData;

			this.owner.ResolveAppearance( this.ownerContext, ref appData, ref propFlags );

			System.Drawing.Font disposableFont		= null;
			System.Drawing.Font controlFont			= this.owner.GetControl( this.ownerContext ).Font;
			System.Drawing.Font cachedControlFont	= Infragistics.Win.Utilities.GetWeakReferenceTarget( this.lastCachedFont ) as System.Drawing.Font;

			// When the appearance carries font data, a font is derived from the control font and
			// used for the comparison in place of the control font.
			if ( appData.HasFontData )
			{
				disposableFont = appData.CreateFont( controlFont );
				if ( disposableFont != null )
					controlFont = disposableFont;
			}

			// Font.Equals compares font properties, so an equal but separately created font does
			// not mark the caches dirty.
			if ( !object.Equals( cachedControlFont, controlFont ) )
			{
				cachesAreDirty = true;
				this.lastCachedFont = new WeakReference( controlFont );
			}

			// The font made from appearance data is disposed once the comparison is done.
			if ( disposableFont != null )
				disposableFont.Dispose();

			#endregion check Font

			#region check value/treatValueAs

			FormattedLinkEditor linkEditor = this.linkEditor;
			object ownerValue = this.owner.GetValue( this.ownerContext );
			// The value passes through the editor's OwnerToEditor data filter before it is
			// compared, so lastValue holds the filtered value, not the raw one.
			ownerValue = linkEditor.GetDataFilteredDestinationValue( ownerValue,
				ConversionDirection.OwnerToEditor,
				this.owner,
				this.ownerContext );

			if ( !object.Equals( ownerValue, this.lastValue ) ||
				linkEditor.TreatValueAs != this.lastTreatValueAs ||
				cachesAreDirty )
			{
				// only reget the value from control if the edit isnt active
				if ( forceRegetValueFromOwner || !this.IsBeingEdited )
				{
					ParsedFormattedTextValue value = linkEditor.ParseValue( ownerValue, this.owner, this.ownerContext ); 

					this.lastValue = ownerValue;
					this.lastParsedValue = value;
					this.lastTreatValueAs = linkEditor.TreatValueAs;

					return true;
				}
			}

			// Also reached when a change was found but an unforced edit is active. In that case
			// lastValue is left as it was, so the next call sees the same difference again.
			return false;

			#endregion check value/treatValueAs
		}

		#endregion SyncOwnerInfo

		#region Internal Methods

		/// <summary>
		/// A new object differs from the next owner value, so the next SyncOwnerInfo re-parses
		/// unless an unforced edit is active. Until then, Value returns null.
		/// </summary>
		internal void ResetCachedValue()
		{
			this.lastValue = new object();
			this.lastParsedValue = null;
		}

		#endregion Internal Methods

		#region Internal Properties

		#region IsBeingEdited

		/// <summary>
		/// True only when the element the editor is currently editing refers back to this exact
		/// instance (reference equality).
		/// </summary>
		internal bool IsBeingEdited
		{
			get 
			{
					FormattedLinkEmbeddableUIElement element = this.Editor.ElementBeingEdited;

					if ( element != null )
						return this == element.LinkEditorInfo;

					return false;
			}
		}

		#endregion IsBeingEdited

		#region IsBeingEditedAndFocused

		internal bool IsBeingEditedAndFocused
		{
			get
			{
				if ( this.IsBeingEdited )
					return this.IsFocused;

				return false;
			}
		}

		#endregion IsBeingEditedAndFocused

		#region IsFocused

		/// <summary>
		/// A null control counts as not focused.
		/// </summary>
		internal bool IsFocused
		{
			get
			{
                System.Windows.Forms.Control control = this.owner.GetControl(this.ownerContext);
                return null != control && control.Focused;
			}
		}

		#endregion IsFocused

		#endregion Internal Properties

		#endregion Methods		

		#region Private Variables

		private FormattedLinkEditor	linkEditor;
		private EmbeddableEditorOwnerBase owner;
		private object ownerContext;
		private ParsedFormattedTextValue lastParsedValue;
		private TreatValueAs lastTreatValueAs;
		private WeakReference lastCachedFont;
		/// <summary>
		/// This starting value makes the first SyncOwnerInfo call find a different mode, unless the
		/// owner returns that same value.
		/// </summary>
		private TextRenderingMode lastTextRenderingMode = (TextRenderingMode)int.MinValue;
		/// <summary>
		/// The shared sentinel differs from every owner value, including null, so the first
		/// SyncOwnerInfo call always takes the change path.
		/// </summary>
		private static object INITIAL_VALUE = new object();
		private object lastValue = INITIAL_VALUE;

		
		#endregion Private Variables

		#region IFormattedLinkLabelOwner Implementation

		void IFormattedLinkLabelOwner.ResolveAppearance( ref AppearanceData appData, ref ResolveAppearanceContext info )
		{
			string area;
			string roleName;
			Infragistics.Win.AppStyling.RoleState roleState;

			info.GetResolveInfo( out area, out roleName, out roleState );

			// A non-null custom area string selects EmbeddableEditorArea.Custom. Otherwise the
			// Text area is used.
			this.ResolveAppearance( ref appData, ref info.flags, area != null ? EmbeddableEditorArea.Custom : EmbeddableEditorArea.Text, area, roleName, roleState );
		}

		void IFormattedLinkLabelOwner.OnLinkClicked(
			Infragistics.Win.FormattedLinkLabel.NodeAnchor node,
			System.Windows.Forms.MouseButtons mouseButtons )
		{
			string linkRef = node.HRef;
			string linkText = node.GetText( true );
			object linkContext = this.Owner.GetExternalContext( this.OwnerContext );
			LinkClickedEventArgs e = new LinkClickedEventArgs( linkRef, linkText, linkContext, mouseButtons );

			// The editor handles the args first. The same object then goes to
			// ProcessLinkClickedEvent, so OpenLink and AddToVisitedLinks are read as they stand
			// after that handling.
			this.Editor.OnLinkClicked( e );

			ProcessLinkClickedEvent( e, this.Editor.VisitedLinksManager, this/*owner*/ );			
		}

		/// <summary>
		/// Static, so it can be shared by callers outside this class. owner and linksManager may
		/// each be null, in which case the URL resolution or the visited-link step is skipped.
		/// </summary>
		internal static void ProcessLinkClickedEvent( LinkClickedEventArgs e, IVisitedLinksManager linksManager, IFormattedLinkLabelOwner owner )
		{	
			string linkref	= e.LinkRef;

			if ( owner != null )
			{
				string baseURL = owner.BaseURL;

				if ( baseURL != null && baseURL.Length > 0 )
				{

					Exception exception;

					// A relative href is combined with the base URL. If this fails, the method
					// returns before recording the link or opening anything.
					Uri uri = FormattedTextUtils.CreateURI( baseURL, linkref, out exception );
					// don't open the link if we dont have a valid base url
					if ( exception != null )
					{
						return;
					}
					else if ( null != uri )
					{
						// A file URI becomes a local path and any other URI becomes its absolute
						// form. Both the visited list and the started process receive this
						// resolved string.
						linkref = uri.IsFile ? uri.LocalPath : uri.AbsoluteUri;
					}
				}
			}

			if ( e.AddToVisitedLinks && linksManager != null )
			{
				linksManager.AddToVisitedList( linkref, e.LinkText, e.Context );
			}					 

			if ( e.OpenLink )
			{
				// The link is started through the shell, and any exception from starting it is
				// caught and ignored.
				try
				{
					System.Diagnostics.Process p = new Process();
					System.Diagnostics.ProcessStartInfo psInfo = p.StartInfo;
					psInfo.UseShellExecute = true;
					psInfo.FileName = linkref;
					p.Start();

				}
				catch( Exception )
				{
				}
			}
		}
		
		bool IFormattedLinkLabelOwner.IsLinkVisited( NodeAnchor node )
		{
			return this.Editor.VisitedLinksManager.IsLinkVisited( node.HRef, node.GetText( true ), this.Owner.GetExternalContext( this.OwnerContext ) );
		}		

		/// <summary>
		/// Returns the control's own font, without the appearance font that SyncOwnerInfo resolves.
		/// </summary>
		System.Drawing.Font IFormattedLinkLabelOwner.BaseFont
		{
			get
			{
				System.Windows.Forms.Control control = this.owner.GetControl( this.ownerContext );
				return control.Font;
			}
		}

		bool IFormattedLinkLabelOwner.IsEnabled
		{
			get { return this.owner.IsEnabled( this.ownerContext ); }
		}

		bool IFormattedLinkLabelOwner.AreLinksSupported
		{
			get { return this.owner.IsActionableAreaSupported( this.OwnerContext, EmbeddableEditorOwnerBase.ActionableArea.Link ); }
		}

		GdiDrawStringFlags IFormattedLinkLabelOwner.GdiDrawStringFlags
		{
			get { return DrawUtility.GetGdiDrawStringFlags( this.Owner, this.OwnerContext ); }
		}

		ImageCache IFormattedLinkLabelOwner.ImageCache
		{
			get { return this.Editor.GetImageCache( this ); }
		}

		DefaultableBoolean IFormattedLinkLabelOwner.WrapText
		{
			get { return this.owner.WrapText( ownerContext ) ? DefaultableBoolean.True : DefaultableBoolean.False; }
		}

		/// <summary>
		/// A null or empty editor BaseURL falls back to FormattedLinkEditor.BaseURLDefault.
		/// </summary>
		string IFormattedLinkLabelOwner.BaseURL
		{
			get 
			{
				string baseURL = this.Editor.BaseURL;
				if ( baseURL == null || baseURL.Length == 0 )
					baseURL = FormattedLinkEditor.BaseURLDefault;
				return baseURL;
			}
		}
		bool IFormattedLinkLabelOwner.ShouldIncludeSpaceAfterParagraph
		{
			get{ return this.Editor.ShouldIncludeSpaceAfterParagraph; }
		}

		#endregion IFormattedLinkLabelOwner Implementation		
	}
}
