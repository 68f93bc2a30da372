using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Reflection;
using Infragistics.UltraGauge.Resources;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGauge
{
	/// <summary>
	/// Represents a control used to vizualize the data stored in the associated binding.
	/// </summary>
	[Designer("Infragistics.UltraGauge.Design.UltraWinGaugeDesigner, Infragistics4.Win.UltraGauge.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[System.Drawing.ToolboxBitmap(typeof(UltraGauge), "UltraGauge.png")]
	[LocalizedDescription("LD_UltraGauge")]
	[LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
	[UltraLicenseAttribute("UltraGauge")]
	public class UltraGauge : System.Windows.Forms.Control, IGaugeComponent, ISupportPresetSerialization, IUltraLicensedComponent
	{
		// Keeps a reference to all of the painted primitives so that the mouse over
		// and mouse down states can be set on them. The collection is kept after painting.
		private PrimitiveCollection _SceneGraph;

		private GaugeCollection _Gauges;
		private GaugeEffectCollection _Effects;
		private GaugeAnnotationCollection _Annotations;
		private SmoothingMode _SmoothingMode;
		private TextRenderingHint _TextRenderingHint;
		private UltraGaugeCore _GaugeCore;
		private XmlDocument _FilterDocument;
		private string _Version;

		private Primitive _DraggingPrimitive;

		private UltraLicense _License = null;

		/// <summary>
		/// Each key is a distinct object compared by identity. Handlers are kept in the shared
		/// Events list, which holds entries only for events that have subscribers.
		/// </summary>
		private static readonly object EVENT_PRIMITIVEMOUSEMOVE			= new object();
		private static readonly object EVENT_PRIMITIVEMOUSEENTER		= new object();
		private static readonly object EVENT_PRIMITIVEMOUSELEAVE		= new object();
		private static readonly object EVENT_PRIMITIVEMOUSEDOWN		= new object();
		private static readonly object EVENT_PRIMITIVEMOUSEUP			= new object();
		private static readonly object EVENT_PRIMITIVECLICK			= new object();
		private static readonly object EVENT_PRIMITIVEDOUBLECLICK		= new object();
		private static readonly object EVENT_RENDERLABEL				= new object();
		private static readonly object EVENT_RANGEENTER				= new object();
		private static readonly object EVENT_RANGELEAVE				= new object();
		private static readonly object EVENT_MARKERVALUECHANGED		= new object();

		private DesignInteraction _DesignInteraction;
		
		private enum MouseEvent { MouseDown, MouseUp, MouseMove, Click, DoubleClick }

		/// <summary>
		/// Intializes a new <see cref="UltraGauge"/>
		/// </summary>
		public UltraGauge()
		{
			// Validate the licensed component before proceeding further with 
			// construction.
			//
			try
			{
				// An invalid license makes Validate throw, and construction stops. A
				// FileNotFoundException is swallowed, leaving _License null. The "as" cast also
				// yields null for any license that is not an UltraLicense.
				_License = System.ComponentModel.LicenseManager.Validate(typeof(UltraGauge),this) as Shared.UltraLicense;
			}
			catch (FileNotFoundException)
			{
			}

			this._SceneGraph = new PrimitiveCollection(this);

			this._DesignInteraction = new DesignInteraction(this);

			// The collections reference the UltraGauge, so they are created here
			this._Gauges = new GaugeCollection(this);
			this._Effects = new GaugeEffectCollection(this);
			this._Annotations = new GaugeAnnotationCollection(this);
            
			// AllPaintingInWmPaint together with OptimizedDoubleBuffer paints through a back
			// buffer with no separate background erase. ResizeRedraw repaints the whole control on
			// resize, which is needed because Render scales to the full control Size.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this._GaugeCore = new UltraGaugeCore(this);
		}
        ///<summary>For internal use only. Call Control.SetStyle directly instead.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void SetControlStyle(ControlStyles style, bool value)
        {
            // This exposes the protected SetStyle to callers outside the class.
            this.SetStyle(style, value);
        }

		#region IGaugeComponent Members

		// Fired to request an invalidate occur
		void IGaugeComponent.Invalidate()
		{
			Invalidate();
		}

		ISite IGaugeComponent.Site 
		{ 
			get { return this.Site; }
		}

		#endregion //IGaugeComponent Members

		#region UltraWinGauge Specific

		/// <summary>
		/// Returns the default size of the Gauge.
		/// </summary>
		protected override System.Drawing.Size DefaultSize
		{
			// A newly dropped control is 250 x 250 pixels.
			get { return new Size (250, 250); }
		}

		/// <summary>
		/// Returns the collection of all gauges in the Gauge.
		/// </summary>
		/// 
		[LocalizedDescription("SR_UltraGauge_Gauges")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		[PersistenceMode (PersistenceMode.InnerProperty)]
		public virtual GaugeCollection Gauges
		{
			get { return this._Gauges; }
		}

		/// <summary>
		/// Invoked by the Component Model framework to determine whether the Gauges property should be serialized.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeGauges()
		{
			return this.Gauges.ShouldSerialize();
		}

		/// <summary>
		/// Invoked by the Component Model framework to restore the Gauges property to its default state.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public virtual void ResetGauges()
		{
			this.Gauges.Reset();
		}		

		/// <summary>
		/// Returns the collection of effects in the Gauge.
		/// </summary>
		/// 
		[PersistenceMode (PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		[LocalizedDescription("SR_UltraGauge_Effects")]
		public virtual GaugeEffectCollection Effects
		{
			get { return this._Effects; }
		}

		/// <summary>
		/// Invoked by the Component Model framework to determine whether the Effects property should be serialized.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeEffects()
		{
			return this.Effects.ShouldSerialize();
		}

		/// <summary>
		/// Invoked by the Component Model framework to restore the Effects property to its default state.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public virtual void ResetEffects()
		{
			this.Effects.Reset();
		}		

		/// <summary>
		/// Returns the collection of annotations.
		/// </summary>
		/// 
		[PersistenceMode (PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Content)]
		[LocalizedDescription("SR_UltraGauge_Annotations")]
		public virtual GaugeAnnotationCollection Annotations
		{
			get { return this._Annotations; }
		}

		/// <summary>
		/// Invoked by the Component Model framework to determine whether the Annotations property should be serialized.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected virtual bool ShouldSerializeAnnotations()
		{
			return this.Annotations.ShouldSerialize();
		}

		/// <summary>
		/// Invoked by the Component Model framework to restore the Annotations property to its default state.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		public virtual void ResetAnnotations()
		{
			this.Annotations.Reset();
		}	
		#endregion //Specific

		#region Paint

		/// <summary>
		/// Overridden; Handles the OnPaint event.
		/// </summary>
		/// 
		protected override void OnPaint(PaintEventArgs e)
		{
            base.OnPaint( e );
			// If not gauges are present, we have nothing todo
			if (this.Gauges == null || e.Graphics == null)
				return;

			// The scene graph is emptied and refilled on every paint. Between paints it holds
			// exactly the primitives of the last render, and hit testing and
			// GetExclusivePointForMarker rely on that. The lock is taken on the collection itself.
			lock (this.SceneGraph)
			{
				// Clear out the scen graph (references to primitives for hittesting)
				this.SceneGraph.Clear();
				IntPtr hDC = IntPtr.Zero;
                Graphics graphics = null;
				try
				{
					// Rendering goes through a Graphics built on the paint HDC. The finally block
					// always releases the HDC and disposes that Graphics, even when Render throws.
					hDC = e.Graphics.GetHdc();
					graphics = Graphics.FromHdc(hDC);
					GaugeCore.Render(graphics, this.Size, this.SceneGraph);
				}
				catch (System.AccessViolationException)
				{
				}
				catch (System.InvalidOperationException)
				{
				}
				finally
				{
					if(hDC != IntPtr.Zero) 
					{
						e.Graphics.ReleaseHdc( hDC );
					}
                    if (graphics != null)
                    {
                        graphics.Dispose();
                    }
				}
			}
		}

		#region SmoothingMode

		/// <summary>
		/// Gets or sets the smooth interpolation mode for the Ultra Gauge.
		/// </summary>
		[DefaultValue(SmoothingMode.Default)]
		[LocalizedDescription("SR_UltraGauge_SmoothingMode")]
		public virtual SmoothingMode SmoothingMode
		{
			get { return this._SmoothingMode;}
			set 
			{
				// SmoothingMode.Invalid values not allowed.
				//
				if (value == SmoothingMode.Invalid)
					throw new ArgumentOutOfRangeException();
			
				// Any valid mode is stored and the control repaints.
				this._SmoothingMode = value;
				this.Invalidate();
			}
		}

		#endregion SmoothingMode

		#region TextRenderingHint

		/// <summary>
		/// Gets or sets the TextRenderingHint for the ultra gauge.
		/// </summary>
		[DefaultValue(TextRenderingHint.SystemDefault)]
		[LocalizedDescription("SR_UltraGauge_TextRenderingHint")]
		public virtual TextRenderingHint TextRenderingHint
		{
			get { return this._TextRenderingHint;}
			set 
			{
				// Unlike SmoothingMode, this setter does not invalidate. A new hint shows only on
				// the next repaint.
				this._TextRenderingHint = value;
			}
		}

		#endregion TextRenderingHint

		#endregion //Paint

		#region ISupportPresetSerialization
		/// <summary>
		/// Saves the current state of the control and writes it to the specified file, optionally including the data source in the save operation.
		/// </summary>
		/// <param name="filePath">The full path of the destination to which to save the control.</param>
		/// <param name="name">A string indicating the name of the preset. This parameter is optional. If you do not want to specify a name, pass an empty string.</param>
		/// <param name="description">A string indicating the description of the preset. This parameter is optional. If you do not want to specify a description, pass an empty string.</param>
		/// <param name="presetType">Identifies which properties should be included in the preset. This does not impact the choice of items in the markup, but rather is an indication meant to assist the person editing the preset. You can pass the value of PresetType.None without impacting the preset in any way. This parameter is optional. The default is PresetType.All.</param>
		public virtual void SavePreset( string filePath, string name, string description, PresetType presetType)
		{
			Serializer.SavePreset(this, filePath, name, description, presetType);
		}
		/// <summary>
		/// Saves the current state of the control and writes it to the specified TextWriter, optionally including the data source in the save operation.
		/// </summary>
		/// <param name="writer">The TextWriter to which to save the preset</param>
		/// <param name="name">A string indicating the name of the preset. This parameter is optional. If you do not want to specify a name, pass an empty string.</param>
		/// <param name="description">A string indicating the description of the preset. This parameter is optional. If you do not want to specify a description, pass an empty string.</param>
		/// <param name="presetType">Identifies which properties should be included in the preset. This does not impact the choice of items in the markup, but rather is an indication meant to assist the person editing the preset. You can pass the value of PresetType.None without impacting the preset in any way. This parameter is optional. The default is PresetType.All.</param>
		public virtual void SavePreset( TextWriter writer, string name, string description, PresetType presetType)
		{
			Serializer.SavePreset(this, writer, name, description, presetType);
		}

		/// <summary>
		/// Saves the current state of the control and writes it to the specified Stream, optionally including the data source in the save operation.
		/// </summary>
		/// <param name="stream">The Stream to which to save the preset</param>
		/// <param name="name">A string indicating the name of the preset. This parameter is optional. If you do not want to specify a name, pass an empty string.</param>
		/// <param name="description">A string indicating the description of the preset. This parameter is optional. If you do not want to specify a description, pass an empty string.</param>
		/// <param name="presetType">Identifies which properties should be included in the preset. This does not impact the choice of items in the markup, but rather is an indication meant to assist the person editing the preset. You can pass the value of PresetType.None without impacting the preset in any way. This parameter is optional. The default is PresetType.All.</param>
		public virtual void SavePreset( Stream stream, string name, string description, PresetType presetType)
		{
			Serializer.SavePreset(this, stream, name, description, presetType);
		}

		/// <summary>
		/// Restores the control state from a preset xml file.
		/// </summary>
		/// <param name="filePath">The full path of a saved preset xml file.</param>
		/// <param name="reset">Indicates whether or not to reset the control prior to loading the file. If this parameter is set to True the control is reset to its default settings before loading from the file; otherwise properties not contained in the file are retained.</param>
		public virtual void LoadPreset( string filePath, bool reset)
		{
			Serializer.LoadPreset(this, filePath, reset);
		}

		/// <summary>
		/// Restores the control state from a preset xml file.
		/// </summary>
		/// <param name="stream">The stream containing the XML to laod from.</param>
		/// <param name="reset">Indicates whether or not to reset the control prior to loading the file. If this parameter is set to True the control is reset to its default settings before loading from the file; otherwise properties not contained in the file are retained.</param>
		public void LoadPreset(Stream stream, bool reset)
		{
			Serializer.LoadPreset(this, stream, reset);
		}

		/// <summary>
		/// Restores the control state from a preset xml file.
		/// </summary>
		/// <param name="reader">The TextReader containing the XML to load from.</param>
		/// <param name="reset">Indicates whether or not to reset the control prior to loading the file. If this parameter is set to True the control is reset to its default settings before loading from the file; otherwise properties not contained in the file are retained.</param>
		public void LoadPreset(TextReader reader, bool reset)
		{
			Serializer.LoadPreset(this, reader, reset);
		}

		/// <summary>
		/// Saves a gauge as an image to an external file
		/// </summary>
		/// <param name="filePath">The full path of the destination to which to save the text file.</param>
		/// <param name="imageType">Saves the Gauge in its current rendering state to a an external binary file (or image file).</param>
		/// <param name="size">Size of the image, used to scale the Gauge if needed</param>
		public virtual void SaveTo(string filePath, GaugeImageType imageType, Size size)
		{
			// File.Create overwrites an existing file at filePath.
			using(FileStream file = File.Create(filePath))
			{
				this.SaveTo(file, imageType, size);
				file.Close();
			}
		}

		/// <summary>
		/// Saves a gauge as an image to a stream
		/// </summary>
		/// <param name="stream">The stream in which the image will be saved</param>
		/// <param name="imageType">Saves the Gauge in its current rendering state to a an external binary file (or image file).</param>
		/// <param name="size">Size of the image, used to scale the Gauge if needed</param>
        public virtual void SaveTo(Stream stream, Infragistics.UltraGauge.Resources.GaugeImageType imageType, Size size)
		{
			// Both dimensions of size must be positive, or the Bitmap constructor throws. A new
			// Bitmap starts fully transparent.
			using(Bitmap image = new Bitmap(size.Width, size.Height))
			{
				using(Graphics graphics = Graphics.FromImage(image))
				{
					// When BackColor is empty or transparent the exported image keeps a
					// transparent background.
					if(!this.BackColor.IsEmpty && this.BackColor != Color.Transparent)
						graphics.Clear(this.BackColor);
					// A separate PrimitiveCollection is used so that exporting does not overwrite
					// the on-screen scene graph that hit testing uses.
					this.GaugeCore.Render(graphics, size, new PrimitiveCollection(this));
					image.Save(stream, Infragistics.UltraGauge.Resources.Platform.GetImageFormat(imageType));
				}
			}
		}

		private UltraGaugeCore GaugeCore
		{
			get{ return this._GaugeCore; } 
		}

		XmlDocument ISupportPresetSerialization.FilterDocument 
		{
			get 
			{
				// The filter document is loaded once and cached. A missing resource returns null
				// without caching, so the lookup is repeated on every call.
				if (this._FilterDocument != null)
					return this._FilterDocument;
				// The manifest resource name is namespace-qualified and must match the embedded
				// file's name exactly, or GetManifestResourceStream returns null.
				using (Stream stream = typeof (UltraGauge).Assembly.GetManifestResourceStream("Infragistics.Win.UltraWinGauge.UltraGaugePresetMask.xml"))
				{
					if (stream == null)
						return null;
					XmlTextReader r = new XmlTextReader(stream);
					// With a null XmlResolver the reader resolves no external DTDs or entities
					// while loading.
					r.XmlResolver = null;
					this._FilterDocument = new XmlDocument();
					this._FilterDocument.Load(r);
					r.Close();
					stream.Close();	
				}
				return this._FilterDocument; 
			}
		}

		/// <summary>
		/// Gets the version of the gauge that is being used.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual string Version
		{
			get { return this._Version; }
		}

		#endregion //ISupportPresetSerialization

		#region PrimitiveMouseEvents

		private PrimitiveCollection SceneGraph
		{
			get { return this._SceneGraph; }
		}

		private Primitive DraggingPrimitive
		{
			get { return _DraggingPrimitive; }
			set 
			{
				_DraggingPrimitive = value;
			}
		}

		#region HitTest Helpers

		/// <summary>
		/// Overridden; Dragaware handles the OnMouseMove event.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Point p = new Point(e.X,e.Y);
			// Hover and enter/leave state is updated before the dragged needle's value changes, so
			// handlers see the needle at its old value.
			this.ProcessState(p, MouseEvent.MouseMove, e);

			// if the user is dragging the needle then set the value of the associated scale mapped to the mouse position.
			// The dragged primitive is tracked separately since it is not necessarily
			// hit tested once it has moved away from the mouse.
			//
			if (DraggingPrimitive != null)
			{
				RadialGaugeNeedle needle = DraggingPrimitive.Element as RadialGaugeNeedle;

				if (null != needle)
				{
					RadialGaugeScale scale = needle.Scale;
					if (null != scale)
					{
						// The dragged primitive is not hit tested here, so the needle keeps
						// following the cursor after leaving its own shape. A null from MapInverse
						// leaves the needle's value unchanged.
						object value = scale.MapInverse(p);
						if (null != value)
							needle.Value = value;
					}
				}
			}
		}

		/// <summary>
		/// Overridden; Handles the OnMouseDown event.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown( e );
			Point p = new Point(e.X,e.Y);

			this.ProcessState(p, MouseEvent.MouseDown, e);

		}

		/// <summary>
		/// Overridden; Handles the OnMouseUP event.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp( e );
			Point p = new Point(e.X,e.Y);
			this.ProcessState(p, MouseEvent.MouseUp, e);
			// The drag ends on any mouse up in the control, even one over no primitive. It is
			// cleared only after ProcessState, so PrimitiveMouseUp handlers still run while the
			// needle is the drag target.
			this.DraggingPrimitive = null;
		}

		/// <summary>
		/// Overridden; Handles the OnClick event.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick( e );
			Point p = new Point(e.X,e.Y);
			this.ProcessState(p, MouseEvent.Click, e);

		}

		/// <summary>
		/// Overridden; Handles OnDblClick event.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick( e );
			Point p = new Point(e.X,e.Y);
			this.ProcessState(p, MouseEvent.DoubleClick, e);
		}

		/// <summary>
		/// Handles Mouse events
		/// </summary>
		/// 
		private void ProcessState(Point point, MouseEvent mouseEvent, MouseEventArgs mouseEventArgs)
		{
			GaugePrimitiveMouseEventArgs args;
			Primitive prim;
			// The scene graph is in paint order, so it is walked in reverse and the topmost
			// primitive (painted last) gets each event first. The loop never stops at the first
			// hit: every overlapping primitive under the point receives the event.
			PrimitiveCollection reversePrims = PrimitiveCollection.Reverse(this.SceneGraph);
			foreach(object o in reversePrims)
			{
				prim = (Primitive)o;
				// Event args are created for every primitive on every event, whether or not an
				// event is raised for it.
				args = new GaugePrimitiveMouseEventArgs (prim, mouseEventArgs);
				bool hit = prim.HitTest(point);

				
				switch(mouseEvent)
				{
					case MouseEvent.MouseDown:
						// The IsMouseDown guard makes PrimitiveMouseDown fire only once per
						// primitive per press.
						if (hit && !prim.IsMouseDown)
						{
							prim.SetMouseDown(true);
							this.OnPrimitiveMouseDown(args);
						}
						break;
					case MouseEvent.MouseUp:
						// Mouse-down state is cleared on every primitive, hit or not. A press that
						// is released outside the primitive therefore does not leave it stuck in
						// the pressed state.
						prim.SetMouseDown(false);
						if (hit)
							this.OnPrimitiveMouseUp(args);
						break;
					case MouseEvent.MouseMove:

						if (hit)
						{
							if (!prim.IsMouseOver)
							{
								// On the first move over a primitive, PrimitiveMouseEnter fires
								// before PrimitiveMouseMove.
								prim.SetMouseOver(true);
								// Fire enter event
								this.OnPrimitiveMouseEnter(args);
							}
							// Fire move event
							this.OnPrimitiveMouseMove(args);
						}
						else if (prim.IsMouseOver)
						{
							prim.SetMouseOver(false);
							this.OnPrimitiveMouseLeave(args);
						}
						break;
					case MouseEvent.Click:
						// Click and double click also clear the pressed state, as mouse up does.
						prim.SetMouseDown(false);
						if (hit)
							this.OnPrimitiveClick(args);
						break;
					case MouseEvent.DoubleClick:
						prim.SetMouseDown(false);
						if (hit)
							this.OnPrimitiveDoubleClick(args);
						break;
				}
			}
		}

		#endregion HitTest Helpers

		#region PrimitiveMouseEventHandler events

		/// <summary>
		/// Fires when the cursor moves over a primitive
		/// </summary>
		[LocalizedDescription("SR_UltraGaugePrimitiveMouseMove")]
		public event GaugePrimitiveMouseEventHandler PrimitiveMouseMove
		{
			add { this.Events.AddHandler(EVENT_PRIMITIVEMOUSEMOVE, value); }
			remove { this.Events.RemoveHandler(EVENT_PRIMITIVEMOUSEMOVE, value); }
		}

		/// <summary>
		/// Fires when the mouse enters the primitive.
		/// </summary>
		[LocalizedDescription("SR_UltraGaugePrimitiveMouseEnter")]
		public event GaugePrimitiveMouseEventHandler PrimitiveMouseEnter
		{
			add { this.Events.AddHandler(EVENT_PRIMITIVEMOUSEENTER, value); }
			remove { this.Events.RemoveHandler(EVENT_PRIMITIVEMOUSEENTER, value); }
		}

		/// <summary>
		/// Fires when the mouse leaves the primitive.
		/// </summary>
		[LocalizedDescription("SR_UltraGaugePrimitiveMouseLeave")]
		public event GaugePrimitiveMouseEventHandler PrimitiveMouseLeave
		{
			add { this.Events.AddHandler(EVENT_PRIMITIVEMOUSELEAVE, value); }
			remove { this.Events.RemoveHandler(EVENT_PRIMITIVEMOUSELEAVE, value); }
		}

		/// <summary>
		/// Fires when the primitive is pressed by a mouse down at the primitive.
		/// </summary>
		[LocalizedDescription("SR_UltraGaugePrimitiveMouseDown")]
		public event GaugePrimitiveMouseEventHandler PrimitiveMouseDown
		{
			add { this.Events.AddHandler(EVENT_PRIMITIVEMOUSEDOWN, value); }
			remove { this.Events.RemoveHandler(EVENT_PRIMITIVEMOUSEDOWN, value); }
		}

		/// <summary>
		/// Fires when the primitive is released by a mouse up at the primitive.
		/// </summary>
		[LocalizedDescription("SR_UltraGaugePrimitiveMouseUp")]
		public event GaugePrimitiveMouseEventHandler PrimitiveMouseUp
		{
			add { this.Events.AddHandler(EVENT_PRIMITIVEMOUSEUP, value); }
			remove { this.Events.RemoveHandler(EVENT_PRIMITIVEMOUSEUP, value); }
		}

		/// <summary>
		/// Fires when the primitive is clicked.
		/// </summary>
		[LocalizedDescription("SR_UltraGaugePrimitiveClick")]
		public event GaugePrimitiveMouseEventHandler PrimitiveClick
		{
			add { this.Events.AddHandler(EVENT_PRIMITIVECLICK, value); }
			remove { this.Events.RemoveHandler(EVENT_PRIMITIVECLICK, value); }
		}

		/// <summary>
		/// Fires when the primitive is double clicked.
		/// </summary>
		[LocalizedDescription("SR_UltraGaugePrimitiveDoubleClick")]
		public event GaugePrimitiveMouseEventHandler PrimitiveDoubleClick
		{
			add { this.Events.AddHandler(EVENT_PRIMITIVEDOUBLECLICK, value); }
			remove { this.Events.RemoveHandler(EVENT_PRIMITIVEDOUBLECLICK, value); }
		}

		/// <summary>
		/// Fires OnPrimitiveMouseMove event
		/// </summary>
		/// 
		protected virtual void OnPrimitiveMouseMove(GaugePrimitiveMouseEventArgs e)
		{
			// The handler is read once into a local, so a handler removed during the call does not
			// change this invocation. A null means there are no subscribers.
			GaugePrimitiveMouseEventHandler handler = (GaugePrimitiveMouseEventHandler)this.Events[EVENT_PRIMITIVEMOUSEMOVE];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Fires OnPrimitiveMouseEnter
		/// </summary>
		/// 
		protected virtual void OnPrimitiveMouseEnter(GaugePrimitiveMouseEventArgs e)
		{
			GaugePrimitiveMouseEventHandler handler = (GaugePrimitiveMouseEventHandler)this.Events[EVENT_PRIMITIVEMOUSEENTER];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Fires OnPrimitiveMouseLeave
		/// </summary>
		/// 
		protected virtual void OnPrimitiveMouseLeave(GaugePrimitiveMouseEventArgs e)
		{
			GaugePrimitiveMouseEventHandler handler = (GaugePrimitiveMouseEventHandler)this.Events[EVENT_PRIMITIVEMOUSELEAVE];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Fires OnPrimitiveMouseDown
		/// </summary>
		/// 
		protected virtual void OnPrimitiveMouseDown(GaugePrimitiveMouseEventArgs e)
		{
			GaugePrimitiveMouseEventHandler handler = (GaugePrimitiveMouseEventHandler)this.Events[EVENT_PRIMITIVEMOUSEDOWN];
			// PrimitiveMouseDown handlers run before dragging is considered, so they cannot see
			// this press as a drag.
			if (handler != null)
				handler(this, e);

			// Initiate dragging of the radial gauge needle.
			//
			RadialGaugeNeedle needle = e.Primitive.Element as RadialGaugeNeedle;

			// Only the first draggable needle reached in this press becomes the drag target.
			// Because ProcessState walks topmost first, the uppermost needle under the cursor
			// wins. User handlers run before the drag is armed.
			if (null != needle && needle.AllowDrag && null == this.DraggingPrimitive)
			{
				DraggingPrimitive = e.Primitive;
			}

		}

		/// <summary>
		/// Fires OnPrimitiveMouseUp
		/// </summary>
		/// 
		protected virtual void OnPrimitiveMouseUp(GaugePrimitiveMouseEventArgs e)
		{
			GaugePrimitiveMouseEventHandler handler = (GaugePrimitiveMouseEventHandler)this.Events[EVENT_PRIMITIVEMOUSEUP];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Fires OnPrimitiveMouseClick
		/// </summary>
		/// 
		protected virtual void OnPrimitiveClick(GaugePrimitiveMouseEventArgs e)
		{
			GaugePrimitiveMouseEventHandler handler = (GaugePrimitiveMouseEventHandler)this.Events[EVENT_PRIMITIVECLICK];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Fires OnPrimitiveMouseDblclick
		/// </summary>
		/// 
		protected virtual void OnPrimitiveDoubleClick(GaugePrimitiveMouseEventArgs e)
		{
			GaugePrimitiveMouseEventHandler handler = (GaugePrimitiveMouseEventHandler)this.Events[EVENT_PRIMITIVEDOUBLECLICK];
			if (handler != null)
				handler(this, e);
		}

		#endregion PrimitiveMouseEventHandler events

		#endregion //PrimitiveMouseEvents

		#region LabelStrategy

		/// <summary>
		/// Event that occurs when the gauge has created the label and allows the user an opportunity to customize the display text.
		/// </summary>
		[LocalizedDescription("SR_UltraGauge_RenderLabel")]
		public event RenderLabelEventHandler RenderLabel
		{
			add { this.Events.AddHandler(EVENT_RENDERLABEL, value); }
			remove { this.Events.RemoveHandler(EVENT_RENDERLABEL, value); }
		}

		void IGaugeComponent.OnRenderLabel(RenderLabelEventArgs e)
		{
			this.OnRenderLabel(e);
		}

		/// <summary>
		/// Fires OnRenderLabel
		/// </summary>
		/// 
		protected virtual void OnRenderLabel(RenderLabelEventArgs e)
		{
			RenderLabelEventHandler handler = (RenderLabelEventHandler)this.Events[EVENT_RENDERLABEL];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// UltraGauges does not support the <see cref="Control.Text"/> property
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string Text
		{
			// Text, Font and RightToLeft are overridden only to hide them from the property grid
			// and the editor. Their behavior is the base Control's.
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		/// <summary>
		/// UltraGauges does not support the <see cref="Control.Font"/> property
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// UltraGauges does not support the <see cref="Control.RightToLeft"/> property
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				base.RightToLeft = value;
			}
		}


		#endregion //RenderLabel

		#region IUltraLicensedComponent Members 
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this._License; }
		}
		#endregion //IUltraLicensedComponent Members 

		#region IGaugeComponent Members 

		bool IGaugeComponent.DesignMode
		{
			get { return this.DesignMode; }
		}

		#endregion //IGaugeComponent Members 

		#region Dispose

		/// <summary>
		/// Overridden. Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// release the license
			//
			if (null != this._License)
			{
				// Base disposal runs first. The license is then released and nulled, so a repeated
				// Dispose does not dispose it twice.
				this._License.Dispose();
				this._License = null;
			}
		}

		#endregion //Dispose

		#region DesignInteraction

		/// <summary>
		/// Returns or sets an object that enables you to control the user's ability to interact with the underlying Windows Form or Web page.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual DesignInteraction DesignInteraction
		{
			get{ return this._DesignInteraction; }
			set{ this._DesignInteraction = value; }
		}

		/// <summary>
		/// Invoked by the Component Model framework to determine whether the DesignInteraction property should be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual bool ShouldSerializeDesignInteraction()
		{
			// DesignInteraction is never written by the designer serializer, whatever its state.
			return false;
		}

		/// <summary>
		/// Invoked by the Component Model framework to restore the DesignInteraction property to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual void ResetDesignInteraction()
		{
			this.DesignInteraction.Reset();
		}
		#endregion //DesignInteraction

		#region Range Events
		/// <summary>
		/// Fires OnRangeEnter
		/// </summary>
		protected internal virtual void OnRangeEnter(RangeEventArgs e)
		{
			// RangeEnter and RangeLeave are raised from other classes through this protected
			// internal method. The control itself has no hit test for ranges.
			RangeEventHandler handler = (RangeEventHandler)this.Events[EVENT_RANGEENTER];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Fires OnRangeLeave
		/// </summary>
		protected internal virtual void OnRangeLeave(RangeEventArgs e)
		{
			RangeEventHandler handler = (RangeEventHandler)this.Events[EVENT_RANGELEAVE];
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Fires when the mouse enters the range.
		/// </summary>
		[LocalizedDescription("SR_UltraGauge_RangeEnter")]
		public event RangeEventHandler RangeEnter
		{
			add { this.Events.AddHandler(EVENT_RANGEENTER, value); }
			remove { this.Events.RemoveHandler(EVENT_RANGEENTER, value); }
		}

		/// <summary>
		/// Fires when the mouse leaves the range.
		/// </summary>
		[LocalizedDescription("SR_UltraGauge_RangeLeave")]
		public event RangeEventHandler RangeLeave
		{
			add { this.Events.AddHandler(EVENT_RANGELEAVE, value); }
			remove { this.Events.RemoveHandler(EVENT_RANGELEAVE, value); }
		}
		#endregion Range Events

		#region MarkerValueChanged Event
		/// <summary>
		/// Explicit interface members route the gauge's notifications to the protected virtual
		/// raisers, so derived classes can override them.
		/// </summary>
		void IGaugeComponent.OnMarkerValueChanged(MarkerEventArgs e)
		{
			this.OnMarkerValueChanged(e);
		}

		/// <summary>
		/// Fires when the value of the marker has changed.
		/// </summary>
		public event MarkerEventHandler MarkerValueChanged
		{
			add { this.Events.AddHandler(EVENT_MARKERVALUECHANGED, value); }
			remove { this.Events.RemoveHandler(EVENT_MARKERVALUECHANGED, value); }
		}

		/// <summary>
		/// Raises MarkerValueChanged event
		/// </summary>
		protected internal virtual void OnMarkerValueChanged(MarkerEventArgs e)
		{
			MarkerEventHandler handler = (MarkerEventHandler)this.Events[EVENT_MARKERVALUECHANGED];
			if (handler != null)
				handler(this, e);
		}
		#endregion MarkerValueChanged Event

		#region EXPERIMENTAL - Exclusive point for marker

		/// <summary>
		/// EXPERIMENTAL - DO NOT USE. May be obsolete soon.
		/// </summary>
		/// <param name="marker"></param>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Point GetExclusivePointForMarker(RadialGaugeMarker marker)
		{
			// Get the primitive for the marker
			List<Primitive> otherPLs = new List<Primitive>();
			// GetPrimitiveForElement returns null when the marker was not in the last paint. pl
			// then is not a Polygon, the path stays empty, and the method returns Point.Empty.
			Primitive pl = this.GetPrimitiveForElement(marker);
			int index = this.SceneGraph.IndexOf(pl);

			// Build up a list of prims that are above this marker
			for (int i = 0; i < this.Gauges.Count; i++)
			{
				RadialGauge rg = this.Gauges[i] as RadialGauge;
				if (rg == null)
					continue;

				for (int j = 0; j < rg.Scales.Count; j++)
				{
					for (int k = 0; k < rg.Scales[j].Markers.Count; k++)
					{
						if (marker == rg.Scales[j].Markers[k])
							continue;

						Primitive otherPL = this.GetPrimitiveForElement(rg.Scales[j].Markers[k]);
						// "Above" means painted later, that is, at a higher scene-graph index.
						if (this.SceneGraph.IndexOf(otherPL) > index)
						{
							otherPLs.Add(otherPL);
						}
					}
				}
			}

			// Create a clip region that excludes the bounds of the higher level prims from this one
			GraphicsPath path = new GraphicsPath();

			try
			{
				Polygon pg = pl as Polygon;
				if (pg != null)
					path.AddPolygon(pg.Points);

				RectangleF bounds = path.GetBounds();
				// A marker whose primitive is not a polygon, or is degenerate, yields an empty
				// bounding box and returns Point.Empty. Point.Empty is also the result when no
				// pixel stays uncovered, so (0,0) cannot be told apart from "no point".
				if (bounds.Width <= 0 || bounds.Height <= 0)
					return Point.Empty;

				using (Region remainder = new Region(path))
				{
					// Each excluded path is disposed after use, even if Exclude throws.
					for (int i = 0; i < otherPLs.Count; i++)
					{
						Primitive otherPL = otherPLs[i];
						GraphicsPath otherPath = new GraphicsPath();

						try
						{
							Polygon otherPG = otherPL as Polygon;
							if (otherPG != null)
								otherPath.AddPolygon(otherPG.Points);

							// A primitive that is not a Polygon gives an empty path, and excluding
							// it removes nothing from the region.
							remainder.Exclude(otherPath);
						}
						finally
						{
							if (otherPath != null)
								otherPath.Dispose();
						}
					}

					// Inspect the regions visible bounds on this graphics surface. If it contains the point, 
					// then that point is the one we'll use for the location.
					//
					using (Graphics g = Graphics.FromHwnd(this.Handle))
					{
						// The bounds are truncated to integers, so a fractional edge may fall
						// outside the scanned rectangle.
						Rectangle containingRect = Rectangle.Truncate(remainder.GetBounds(g));

						// The scan runs column by column: the leftmost column first, top to bottom
						// within it. The first visible pixel is returned. Cost grows with the
						// bounds area, so 40 x 30 bounds can take up to 1200 IsVisible calls.
						for (int x = containingRect.Left; x < containingRect.Right; x++)
						{
							for (int y = containingRect.Top; y < containingRect.Bottom; y++)
							{
								if (remainder.IsVisible(x, y, g))
									return new Point(x, y);
							}
						}
					}
				}

			}
			finally
			{
				if (path != null)
					path.Dispose();
			}

			return Point.Empty;
		}

		private Primitive GetPrimitiveForElement(GaugeAppearanceObject element)
		{
			for (int i = 0; i < this.SceneGraph.Count; i++)
			{
				// This is a linear search by reference on Element. The first primitive in paint
				// order that belongs to the element is returned, or null if there is none.
				if (this.SceneGraph[i].Element == element)
					return this.SceneGraph[i];
			}

			return null;
		}
		#endregion EXPERIMENTAL - Exclusive point for marker
	}
}
