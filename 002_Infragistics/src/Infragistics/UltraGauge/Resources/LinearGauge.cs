using System.ComponentModel;
using Infragistics.UltraGauge.Render3D;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
/// <summary>
/// LinearGauge type definition.
/// </summary>
#region Infragistics Source Cleanup (Region)












#endregion Infragistics Source Cleanup (Region)

public class LinearGauge : Gauge
{
    /// <summary>
    /// Scales are created in the constructor and are only replaced inside Clone, so the Scales
    /// property never returns null for an instance built here.
    /// </summary>
    private LinearGaugeScaleCollection                                  _Scales;
    private LinearOrientation                                           _Orientation;

    /// <summary>
    /// Initializes a new instance of the <see cref="LinearGauge"/> class.
    /// </summary>
    #region Infragistics Source Cleanup (Region)












    #endregion Infragistics Source Cleanup (Region)

    public LinearGauge() : this(null)
    {

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LinearGauge"/> class.
    /// </summary>
    #region Infragistics Source Cleanup (Region)












    #endregion Infragistics Source Cleanup (Region)

    protected internal LinearGauge(IGaugeComponent gaugeComponent): base(gaugeComponent)
    {
        // The collection receives the same component the gauge was built with, and SetGauge links
        // it back to this gauge so scales can reach their owner.
        _Scales = new LinearGaugeScaleCollection(gaugeComponent);
        Scales.SetGauge(this);
    }

    /// <summary>
    /// A collection of <see cref="LinearGaugeScale"/> objects.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    [PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]
    [LocalizedDescription("SR_LinearGauge_Scales")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public virtual LinearGaugeScaleCollection Scales
    {
        get { return _Scales; }
    }

    // Use EditorBrowsableAttribute to hide tab key completion values.
    //
    /// <summary>
    /// Returns whether to serialize the 'Scales' property.
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeScales()
    {
        // Without scales there is nothing to persist, so serialization is skipped rather than
        // writing an empty block.
        if (null != this._Scales)
            return _Scales.ShouldSerialize();

        return false;
    }

    /// <summary>
    /// Specifies whether <see cref="LinearGauge"/> renders its elements horizontally or
    /// vertically. Default value is horizontal.
    /// </summary>
    #region Infragistics Source Cleanup (Region)


















    #endregion Infragistics Source Cleanup (Region)

    [ DefaultValue( LinearOrientation.Horizontal )
    , LocalizedDescription("SR_LinearGauge_Orientation")]
    public virtual LinearOrientation Orientation
    {
        get
        {
            return _Orientation;
        }

        set
        {
            // Any value is stored as given; the setter does not check it.
            this._Orientation = value;

            // The gauge is redrawn so a change of direction shows without waiting for other
            // updates.
            this.Invalidate( );
        }
    }

    #region FillSceneGraph

    /// <summary>
    /// Fills the scene with Primitives for this Layer. Creates Primitives for this Layer, its Geometry, Brushes, and FontSettings
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    public override void FillSceneGraph( PrimitiveCollection scene )
    {
        // The base gauge draws its own background and outline first, so scales are added on top of
        // it in the scene.
        base.FillSceneGraph( scene );
        foreach ( LinearGaugeScale scale in this.Scales )
        {
            // Each scale is pointed at this gauge again before drawing, so a scale moved from
            // another gauge or copied still renders against the right owner.
            scale.SetGauge(this);
            // All scales share the gauge's RenderBounds, so they are laid out in the same
            // rectangle.
            scale.FillSceneGraph(scene, this.RenderBounds);
        }
    }

    #endregion FillSceneGraph

    #region Clone

    /// <summary>
    /// Creates a copy of this LinearGauge object
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    public virtual LinearGauge Clone( )
    {
        // The copy is built with the parameterless constructor, so it starts with no component;
        // SetComponent below attaches it to the source's component.
        LinearGauge gaugeClone = new LinearGauge( );

        gaugeClone.Bounds = this.Bounds;

        gaugeClone.BoundsMeasure = this.BoundsMeasure;

        // Margin, brush and stroke are copied only when present; a null value stays at the new
        // gauge's own default.
        if (null != this.Margin)
            gaugeClone.Margin = this.Margin.Clone();

        if ( null != this.BrushElement )
            gaugeClone.BrushElement = this.BrushElement.OnClone( ) as BrushElement;

        // The component is set before the scales are swapped in, so the scales cloned below do not
        // receive it from this call.
        gaugeClone.SetComponent( this.GaugeComponent );

        gaugeClone.Key = this.Key;

        gaugeClone.RenderBounds = this.RenderBounds;

        if ( null != this.StrokeElement )
            gaugeClone.StrokeElement = this.StrokeElement.Clone( );

        // Scales are assigned to the field directly, bypassing SetGauge, so the cloned scales are
        // pointed at the new gauge only when FillSceneGraph next runs.
        gaugeClone._Scales = this.Scales.Clone( ) as LinearGaugeScaleCollection;

        gaugeClone.Orientation = this.Orientation;

        gaugeClone.Visible = this.Visible;

        gaugeClone.CornerExtent = this.CornerExtent;

        gaugeClone.Square = this.Square;

        return gaugeClone;
    }

    #endregion Clone

    #region OnClone

    /// <summary>
    /// Creates a copy of this Gauge object
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    protected internal override GaugeCollectionObject OnClone( )
    {
        return this.Clone( );
    }

    #endregion OnClone

    #region ToString

    /// <summary>
    /// Returns a string consisting of the name of the object's type
    /// </summary>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    public override string ToString( )
    {
        string stringValue = SR.GetString("SR_Linear_Gauge");

        // The key is appended only when it is non-empty, so an unnamed gauge shows just the
        // localized type name.
        if ( this.Key != null && this.Key.Length > 0 )
            stringValue += ": " + this.Key;

        return stringValue;
    }

    #endregion ToString

    #region SetComponent

    /// <summary>
    /// Sets the component instance for this GaugeComponent.
    /// </summary>
    /// <param name="gaugeComponent">The component object which is the container for all of the Gauge components</param>
    #region Infragistics Source Cleanup (Region)






















    #endregion Infragistics Source Cleanup (Region)

    protected internal override void SetComponent(IGaugeComponent gaugeComponent)
    {
        base.SetComponent (gaugeComponent);

        // The scales are given the new component too, so the whole tree of scales and markers
        // refers to one container.
        this.Scales.SetComponent (gaugeComponent);
    }
    #endregion SetComponent
}
}
