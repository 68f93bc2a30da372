using System.ComponentModel;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinGauge;
using Infragistics.UltraGauge.Render3D;
using Infragistics.Win;

namespace Infragistics.UltraGauge.Resources
{
/// <summary>
/// LinearGaugeBarMarkerBackground class definition.
/// </summary>
#region Infragistics Source Cleanup (Region)












#endregion Infragistics Source Cleanup (Region)

public class LinearGaugeBarMarkerBackground : GaugeAppearanceObject, System.ICloneable
{
    private StrokeElement           _StrokeElement;
    /// <summary>
    /// The brush list is created with the object and has no setter, so BrushElements is never null
    /// unless replaced through a subclass.
    /// </summary>
    private BrushElementCollection  _BrushElements = new BrushElementCollection();

    /// <summary>
    /// Initializes a new instance of the <see cref="LinearGaugeBarMarkerBackground"/> class.
    /// </summary>
    #region Infragistics Source Cleanup (Region)












    #endregion Infragistics Source Cleanup (Region)

    public LinearGaugeBarMarkerBackground() : this(null)
    {

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LinearGaugeBarMarkerBackground"/> class.
    /// </summary>
    #region Infragistics Source Cleanup (Region)












    #endregion Infragistics Source Cleanup (Region)

    protected internal LinearGaugeBarMarkerBackground(IGaugeComponent gaugeComponent) : base(gaugeComponent)
    {
        // A stroke always exists after construction; it becomes null only if someone assigns null.
        this._StrokeElement = new StrokeElement ( gaugeComponent );
    }

    #region StrokeElement

    /// <summary>
    /// An object encapsulating appearance characteristics for a stroke (line or something similar).
    /// </summary>
    [LocalizedDescription("SR_LinearGaugeBarMarkerBackground_StrokeElement")]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]
    public virtual StrokeElement StrokeElement
    {
        get
        {

            return this._StrokeElement;
        }

        set
        {
            this._StrokeElement = value;

            // A null stroke is allowed and simply removes the outline; only a real stroke is tied
            // to this component.
            if (null != value)
            {
                value.SetComponent (this.GaugeComponent);
            }

            this.Invalidate( );
        }
    }

    // Use EditorBrowsableAttribute to hide tab key completion values.
    //
    /// <summary>
    /// Returns whether to serialize the 'StrokeElement' property.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeStrokeElement()
    {
        if (null != this._StrokeElement)
            return this._StrokeElement.ShouldSerialize();

        return false;
    }

    #endregion StrokeElement

    #region BrushElement

    /// <summary>
    /// An object for specifying the way the gauge segment is filled.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    [ LocalizedDescription("SR_LinearGaugeBarMarkerBackground_BrushElement" )
    , DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
    public virtual BrushElement BrushElement
    {
        get
        {
            // The single-brush view is the first entry of the list; an empty list reads as null.
            return this.BrushElements != null && this.BrushElements.Count > 0 ? this.BrushElements[0] : null;
        }

        set
        {
            // Setting one brush replaces every brush in the list, so extra brushes added through
            // BrushElements are lost.
            this.BrushElements.Clear( );
            // A null value is still added, so the list then holds one null entry and Count is 1.
            this.BrushElements.Add( value );
            if (value != null)
            {
                value.SetComponent (this.GaugeComponent);
            }
            this.Invalidate( );
        }
    }

    #endregion BrushElement

    /// <summary>
    /// The gauge marker may support multiple brushes when rendering
    /// its indicator.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    [PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public BrushElementCollection BrushElements
    {
        // This collection is what gets saved; BrushElement is hidden from the designer serializer
        // so brushes are not written twice.
        get { return this._BrushElements; }
    }

    /// <summary>
    /// Returns whether to serialize the 'BrushElements' property.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeBrushElements()
    {
        if (null != this._BrushElements)
            return this._BrushElements.ShouldSerialize();

        return false;
    }

    #region Clone

    /// <summary>
    /// Creates a copy of this LinearGaugeBarMarkerBackground object
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    public virtual LinearGaugeBarMarkerBackground Clone( )
    {
        // The copy is attached to the source's component before the brush and stroke are set, so
        // their setters pass that component on to them.
        LinearGaugeBarMarkerBackground returnValue = new LinearGaugeBarMarkerBackground( );

        returnValue.SetComponent( this.GaugeComponent );

        // Only the first brush is copied; any further brushes in the list are not carried over.
        if ( null != this.BrushElement )
            returnValue.BrushElement = this.BrushElement.OnClone( ) as BrushElement;

        // When the source stroke is null, the copy keeps the new stroke made by its own
        // constructor instead of becoming null.
        if ( null != this.StrokeElement )
            returnValue.StrokeElement = this.StrokeElement.Clone( );

        return returnValue;
    }

    #endregion Clone

    #region ICloneable Members

    #region Infragistics Source Cleanup (Region)
















    #endregion Infragistics Source Cleanup (Region)

    object System.ICloneable.Clone()
    {
        return this.Clone();
    }

    #endregion ICloneable Members

    internal override bool ShouldSerialize()
    {
        // Settings are saved when the base appearance, the brushes or the stroke differ from
        // defaults; any one is enough.
        return base.ShouldSerialize() ||
             this.ShouldSerializeBrushElements()||
             this.ShouldSerializeStrokeElement();
    }

    #region SetComponent

    /// <summary>
    /// Sets the component instance for this GaugeCollectionObject.
    /// </summary>
    /// <param name="gaugeComponent">The component object which is the container for all of the Gauge components</param>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    protected internal override void SetComponent(IGaugeComponent gaugeComponent)
    {
        base.SetComponent (gaugeComponent);

        // Only the first brush gets the component here; other entries in BrushElements keep
        // whatever component they had.
        if ( null != this.BrushElement )
            this.BrushElement.SetComponent (gaugeComponent);

        if ( null != this.StrokeElement )
            this.StrokeElement.SetComponent (gaugeComponent);
    }
    #endregion SetComponent
}
}
